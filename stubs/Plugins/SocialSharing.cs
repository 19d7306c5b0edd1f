// Stand-in for the IndigoBunting social sharing plug-in: a device's share sheet is not rebuilt;
// it records what was shared.
using System.Collections.Generic;
using UnityEngine;
using UnityHost;

namespace IndigoBunting.SocialSharing
{
    public class SocialSharing : MonoBehaviour
    {
        public static readonly List<string> Shared = new List<string>();

        public void ShareScreenshot(string text)
        {
            Shared.Add("screenshot: " + text);
            Runtime.Print("Shared screenshot: " + text);
        }

        public void ShareTexture2D(string text, Texture2D texture)
        {
            Shared.Add("texture " + (texture == null ? "none" : texture.name) + ": " + text);
            Runtime.Print("Shared texture " + (texture == null ? "none" : texture.name) + ": " + text);
        }
    }
}
