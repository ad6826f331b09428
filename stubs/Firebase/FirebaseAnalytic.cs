// Stand-in for the game's Firebase analytics wrapper: nothing is sent anywhere. While collection
// is on, each event is kept and written to the log.
using System.Collections.Generic;
using UnityEngine;

namespace google.service.game
{
    public class FirebaseAnalytic
    {
        static readonly FirebaseAnalytic single = new FirebaseAnalytic();

        bool collectionEnabled;
        public readonly List<string> events = new List<string>();

        public static FirebaseAnalytic Instance()
        {
            return single;
        }

        public void setAnalyticsCollectionEnabled(bool enabled)
        {
            collectionEnabled = enabled;
        }

        public void logEvent(string name, string json)
        {
            if (collectionEnabled)
            {
                events.Add(name + " " + json);
                Debug.Log("analytics: " + name + " " + json);
            }
        }
    }
}
