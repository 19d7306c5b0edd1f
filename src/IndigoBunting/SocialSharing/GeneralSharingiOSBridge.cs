/*
 * Declares a plain class in the sharing namespace with no members.
 */
namespace IndigoBunting.SocialSharing
{
  public class GeneralSharingiOSBridge
  {
  }
}
