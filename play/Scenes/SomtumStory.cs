// Scene stand-in: SomtumStory, the Somtum stall's story on a first visit. No script of the game
// belongs to it; its button goes on to the Somtum level select, as a LoadSceneScript button does.
using UnityEngine;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        static void SomtumStory()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas), typeof(LoadSceneScript));
            Button("Next", canvas.transform, canvas.GetComponent<LoadSceneScript>(), "PressLoadScene", "SelectSomtumLevel");
        }
    }
}
