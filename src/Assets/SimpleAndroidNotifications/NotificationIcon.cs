/*
 * Lists the small icons a notification can use, each with a fixed integer value.
 */
namespace Assets.SimpleAndroidNotifications 
{
    public enum NotificationIcon
    {
        Bell = 0,
        Clock = 1,
        Event = 2,
        Heart = 3,
        Message = 4,
        Star = 5
    };
}
