// The scene stand-ins: one method a scene, named as the game loads it, building in code what the
// game's scene holds for its jobs (engine scenes are not written).
using System.Reflection;
using UnityEngine;

namespace Play
{
    public static partial class Scenes
    {
        /// <summary>Builds the named scene; false when the game has no such scene.</summary>
        public static bool Build(string name)
        {
            MethodInfo scene = typeof(Scenes).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public, null, System.Type.EmptyTypes, null);
            if (scene == null) return false;
            SceneKit.prefabs.Clear();
            SceneKit.Obj("Main Camera", Vector2.zero, null, typeof(Camera)).Tagged("MainCamera");
            scene.Invoke(null, null);
            SceneKit.Fill();
            return true;
        }
    }
}
