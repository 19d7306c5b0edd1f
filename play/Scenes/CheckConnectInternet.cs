// Scene stand-in: CheckConnectInternet, the first scene: start-up against the game server.
using UnityEngine;
using UnityEngine.UI;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        static void CheckConnectInternet()
        {
            GameObject canvas = Obj("Canvas", null, typeof(Canvas));
            CheckConnect check = Obj("CheckConnect", canvas.transform, typeof(CheckConnect)).GetComponent<CheckConnect>();
            check.text = Label("Text", canvas.transform);
            check.barProcess = Obj("BarProcess", canvas.transform, typeof(Image)).GetComponent<Image>();
            check.barProcess.fillAmount = 0f;
            check.TimeClock = TimeClockPrefab();
            // The phone's serial number, which CheckConnect reads on Android.
            check.IdUser = GameHost.DeviceId;
            // The menu music, kept from here on across scenes.
            Obj("GeneralSoundManager", null, typeof(AudioSource), typeof(GeneralSoundManager)).GetComponent<AudioSource>().clip = Clip("MenuMusic");
        }
    }
}
