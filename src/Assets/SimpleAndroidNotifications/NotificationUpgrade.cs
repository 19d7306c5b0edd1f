/*
 * Polls every frame for notification requests raised by three upgrade-shop scenes, reading static
 * flags on the core class that matches the active scene's name. A set schedule flag leads to a
 * notification through NotificationManager with a delay in minutes. A set cancel flag leads to
 * NotificationManager.CancelAll. After either action the code clears that flag, so each request is
 * handled once. Flags belonging to a scene that is not active are left alone until that scene
 * loads.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using Assets.SimpleAndroidNotifications;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationUpgrade : MonoBehaviour
    {
        private void Awake()
        {

        }
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

            if (SceneManager.GetActiveScene().name == "UpGradeSomtumShop")
            {
                if (CoreUpGradeShopSomtum.isSetupNotification)
                {
                    // The flag is cleared right after scheduling, so the request is acted on in
                    // one frame only and is not sent again on the next Update.
                    ScheduleNormal(CoreUpGradeShopSomtum.timeDelayNotification);
                    CoreUpGradeShopSomtum.isSetupNotification = false;
                }

                // The cancel check follows the schedule check, so when both flags are set in the
                // same frame the scheduling call runs before the cancel call.
                if (CoreUpGradeShopSomtum.isCancleNotification)
                {
                    CancelAll();
                    CoreUpGradeShopSomtum.isCancleNotification = false;
                }
            }

            if (SceneManager.GetActiveScene().name == "UpGradeCurryOnRiceShop")
            {
                if (CoreUpGradeShopCurryRice.isSetupNotification)
                {
                    ScheduleNormal(CoreUpGradeShopCurryRice.timeDelayNotification);
                    CoreUpGradeShopCurryRice.isSetupNotification = false;
                }

                if (CoreUpGradeShopCurryRice.isCancleNotification)
                {
                    CancelAll();
                    CoreUpGradeShopCurryRice.isCancleNotification = false;
                }
            }

            if (SceneManager.GetActiveScene().name == "UpGradeIcePopShop")
            {
                if (CoreUpGradeShopIcePop.isSetupNotification)
                {
                    ScheduleNormal(CoreUpGradeShopIcePop.timeDelayNotification);
                    CoreUpGradeShopIcePop.isSetupNotification = false;
                }

                if (CoreUpGradeShopIcePop.isCancleNotification)
                {
                    CancelAll();
                    CoreUpGradeShopIcePop.isCancleNotification = false;
                }
            }
        }

        public void ScheduleNormal(int minute)
        {
            Debug.Log("Set Notification Delay : " + minute);
            // The delay is whole minutes turned into a TimeSpan, so 30 gives a notification 30
            // minutes from now with a fixed title, text, colour and message icon.
            NotificationManager.SendWithAppIcon(System.TimeSpan.FromMinutes(minute), "Chef Smile Cooking", "You’re upgrade is ready!", new Color(0, 0.6f, 1), NotificationIcon.Message);
        }

        public void CancelAll()
        {
            Debug.Log("Cancle Notification");
            NotificationManager.CancelAll();
        }
    }
}
