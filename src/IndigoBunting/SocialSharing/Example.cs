/*
 * Click passes the same inspector text to two calls on the assigned sharing component:
 * ShareScreenshot first, then ShareTexture2D with the assigned texture.
 */
using UnityEngine;

namespace IndigoBunting.SocialSharing
{
  public class Example : MonoBehaviour
  {
    [SerializeField]
    private SocialSharing socialSharing;
    
  	[SerializeField]
    private string text;
    
    [SerializeField]
    private Texture2D texture2D;
    
    public void Click()
    {
      this.socialSharing.ShareScreenshot(this.text);
      this.socialSharing.ShareTexture2D(this.text, this.texture2D);
    }
  }
}
