// Stand-in for the Simple Android Notifications plug-in (Assets.SimpleAndroidNotifications): a
// device is not rebuilt; it records what is scheduled and cancelled.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityHost;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static readonly List<NotificationParams> Scheduled = new List<NotificationParams>();

        public static int Cancelled;

        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon)
        {
            var p = new NotificationParams { Id = Scheduled.Count + 1, Delay = delay, Title = title, Message = message, SmallIcon = smallIcon, SmallIconColor = smallIconColor };
            Scheduled.Add(p);
            Runtime.Print("Notification scheduled in " + delay + ": " + message);
            return p.Id;
        }

        public static void CancelAll()
        {
            Cancelled += Scheduled.Count;
            Scheduled.Clear();
            Runtime.Print("Notifications cancelled");
        }
    }
}
