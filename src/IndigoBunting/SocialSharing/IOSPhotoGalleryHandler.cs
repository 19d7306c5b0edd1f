/*
 * Declares a MonoBehaviour with no members, so attaching it adds no behaviour.
 */
using UnityEngine;

namespace IndigoBunting.SocialSharing
{
  public class IOSPhotoGalleryHandler : MonoBehaviour
  {
  }
}
