// Stand-in for Unity Analytics (UnityEngine.Analytics): records each custom event sent.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static readonly List<KeyValuePair<string, IDictionary<string, object>>> Events = new List<KeyValuePair<string, IDictionary<string, object>>>();

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Events.Add(new KeyValuePair<string, IDictionary<string, object>>(customEventName, eventData));
            // Always Ok here; Unity's CustomEvent can also return error results such as
            // NotInitialized.
            return AnalyticsResult.Ok;
        }
    }
}
