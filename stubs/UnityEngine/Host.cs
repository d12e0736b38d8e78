// Not Unity's: the host's part of the engine stand-in. Unity runs the frames, reads the player's
// device and builds a scene from its file; here the program that loads the scripts (the example,
// the tests) does so through these members, with a builder per scene name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Timer> timers = new List<Timer>();
        static float gameTime;

        /// <summary>What Application.LoadLevel builds, by scene name.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        class Timer
        {
            public MonoBehaviour owner;
            public float due, repeat;
            public Action action;
        }

        internal static void Later(MonoBehaviour owner, float delay, float repeat, Action action) =>
            timers.Add(new Timer { owner = owner, due = gameTime + delay, repeat = repeat, action = action });

        internal static void Remove(GameObject gone)
        {
            objects.RemoveAll(o => Under(o.transform, gone.transform));
            timers.RemoveAll(t => t.owner != null && !objects.Contains(t.owner.gameObject));
        }

        static bool Under(Transform part, Transform root) => part != null && (part == root || Under(part.parent, root));

        /// <summary>Runs one frame: Awake, Start, Update, due Invokes, OnGUI, then a pending level load.</summary>
        public static void Frame(float seconds = 0.02f)
        {
            Time.deltaTime = seconds * Time.timeScale;
            gameTime += Time.deltaTime;
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.awoken && script.gameObject.activeInHierarchy && objects.Contains(script.gameObject))
                {
                    script.awoken = true;
                    script.Message("Awake");
                }
            }
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && Running(script))
                {
                    script.started = true;
                    script.Message("Start");
                }
            }
            foreach (MonoBehaviour script in Scripts())
                if (script.started && Running(script))
                    script.Message("Update");
            foreach (Timer timer in timers.ToArray())
            {
                while (timer.due <= gameTime && timers.Contains(timer))
                {
                    if (timer.repeat > 0)
                        timer.due += timer.repeat;
                    else
                        timers.Remove(timer);
                    timer.action();
                }
            }
            foreach (MonoBehaviour script in Scripts())
                if (script.started && Running(script))
                    script.Message("OnGUI");
            Input.heldBefore = Input.held;
            Input.keysBefore.Clear();
            Input.keysBefore.UnionWith(Input.keys);
            if (Application.levelToLoad != null)
                Load(Application.levelToLoad);
        }

        static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Running(MonoBehaviour script) =>
            script.enabled && script.gameObject.activeInHierarchy && objects.Contains(script.gameObject);

        /// <summary>Replaces the scene's objects with the ones the scene's builder makes.</summary>
        public static void Load(string name)
        {
            Application.levelToLoad = null;
            objects.Clear();
            timers.Clear();
            Application.loadedLevelName = name;
            if (Scenes.TryGetValue(name, out Action build))
                build();
        }

        /// <summary>Presses the mouse on the object's GUITexture for the given frames, then releases it there.</summary>
        public static void Click(GameObject target, int frames = 1)
        {
            GUITexture texture = target.GetComponent<GUITexture>();
            Rect inset = texture.pixelInset;
            Input.mousePosition = new Vector3(target.transform.position.x * Screen.width + inset.x + inset.width / 2,
                target.transform.position.y * Screen.height + inset.y + inset.height / 2, 0);
            Input.held = true;
            for (int frame = 0; frame < frames; frame++)
                Frame();
            Input.held = false;
            Frame();
        }

        public static void SetAxis(string axisName, float value) => Input.axes[axisName] = value;

        public static void HoldKey(KeyCode key) => Input.keys.Add(key);

        /// <summary>The device's tilt, read as Input.acceleration, and the platform the game runs on.</summary>
        public static void SetDevice(RuntimePlatform platform, Vector3 tilt)
        {
            Application.platform = platform;
            Input.acceleration = tilt;
        }

        /// <summary>Starts afresh: no objects, no timers, no saved values, no input, time scale 1.</summary>
        public static void Reset()
        {
            Load("");
            gameTime = 0;
            Time.timeScale = 1;
            PlayerPrefs.DeleteAll();
            Input.held = Input.heldBefore = false;
            Input.axes.Clear();
            Input.keys.Clear();
            Input.keysBefore.Clear();
            SetDevice(RuntimePlatform.LinuxPlayer, new Vector3(0, 0, 0));
        }
    }
}
