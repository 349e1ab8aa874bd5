// stands in for the unity engine, which can't run here.
using System.Reflection;

namespace UnityEngine {
    public class MonoBehaviour {
        public bool enabled = true;

        public void SendMessage (string methodName) {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }

    public class GameObject {
        public bool activeSelf;

        public void SetActive (bool value) {
            activeSelf = value;
        }
    }

    public static class Random {
        public static int Range (int min, int max) {
            return System.Random.Shared.Next(min, max);
        }
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class Application {
        public static bool quit;
        public static int level = -1;

        public static void Quit () {
            quit = true;
        }

        /// <summary>
        /// This stub only stores the index, whereas Unity's LoadLevel loads the scene with that
        /// build index.
        /// </summary>
        public static void LoadLevel (int index) {
            level = index;
        }
    }
}

namespace UnityEngine.UI {
    public class Text {
        public string text;
    }
}
