// Scene stand-in: SomtumStory, the Somtum stall's story, with the button at its end.
using UnityEngine;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        static void SomtumStory()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas), typeof(StorySomtum));
            Button("Next", canvas.transform, canvas.GetComponent<StorySomtum>(), "ClickNextButton");
        }
    }
}
