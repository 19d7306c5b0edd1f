// Scene stand-in: MainScene, the main menu hub.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        static void MainScene()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            Obj("Money", canvas.transform, typeof(Text), typeof(MoneyUiCenter));
            MainSceneItems(canvas.transform);
        }
    }
}
