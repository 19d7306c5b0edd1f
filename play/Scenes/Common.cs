// Scene stand-in: prefabs and pieces that more than one scene holds.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>
        /// The "TimeClock" prefab: the server clock and the background saves, kept across scenes,
        /// with its lost-connection panel.
        /// </summary>
        static GameObject TimeClockPrefab()
        {
            GameObject clock = Prefab("TimeClock", typeof(GetTimeUpGrade), typeof(UpdateDataBase)).Tagged("TimeClock");
            GameObject lost = Prefab("CanvasLoseConnect", typeof(Canvas));
            GameObject panel = Child(Child(lost, "PanelLoseConnect"), "Panel");
            Child(panel, "Lost Connection", typeof(Text));
            Child(panel, "Retry", typeof(Image), typeof(Button));
            clock.GetComponent<UpdateDataBase>().loseConnectionPrefeb = lost;
            return clock;
        }

        /// <summary>A level select's way out: back to the main menu, and to the stall's kitchen and shop upgrades.</summary>
        static LoadSceneScript SelectButtons(Transform canvas, string kitchen, string shop)
        {
            LoadSceneScript load = canvas.gameObject.AddComponent<LoadSceneScript>();
            Button("Back", canvas, load, "PressLoadScene", "MainScene");
            Button("Kitchen", canvas, load, "PressLoadScene", kitchen);
            Button("Shop", canvas, load, "PressLoadScene", shop);
            return load;
        }
    }
}
