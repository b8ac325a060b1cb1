// Stand-in for the Unity player: creates what the game's start scene holds, hands the engine the
// scene table, and answers the typed commands (show, click, type, drag) on the running game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

namespace Player
{
    public static class Host
    {
        public const float FrameTime = 1f / 30f;

        /// <summary>
        /// Starts the game as the Unity player would: data kept under dataPath, the server list and
        /// notices fetched from serverUrl (the server stand-in's HTTP address); debug logs at
        /// GameDebug's DEBUG level, as a development build does.
        /// </summary>
        public static void Start(string dataPath, string serverUrl, bool debug = false)
        {
            PlayerLoop.Reset();
            ResetStatics();
            if (debug)
                GameDebug.logLevel = GameDebug.LogLevel.DEBUG;
            Directory.CreateDirectory(dataPath);
            PlayerLoop.DataPath = dataPath;
            if (!serverUrl.EndsWith("/"))
                serverUrl += "/";
            Config.ServerListUrl = serverUrl + "serverlist.xml";
            Config.NoticeUrl = serverUrl + "notice.xml";
            CymevelSDK.Install();

            // The scenes the code loads, each with the root objects its scripts need there.
            PlayerLoop.Scenes["6003001"] = delegate { };
            PlayerLoop.Scenes["LoginScene"] = delegate { CreateScene("LoginScene"); };
            PlayerLoop.Scenes["BlackJackScene"] = delegate { CreateScene("BlackJackScene"); };
            PlayerLoop.Scenes["jiuguan"] = delegate { };
            PlayerLoop.Scenes["MainGameScene"] = delegate { };

            // The SDK's answers come to this object by name, in every scene.
            GameObject sdk = new GameObject("SDKScript");
            sdk.AddComponent<SDKScript>();
            UnityEngine.Object.DontDestroyOnLoad(sdk);
            GameObject game = new GameObject("Game");
            game.SetActive(false);
            Game script = game.AddComponent<Game>();
            script.m_rBoradMessageUI = Resources.Load("Prefab/UI/BoradMessageUI") as GameObject;
            game.SetActive(true);
        }

        /// <summary>
        /// Ends the game as closing the app does.
        /// </summary>
        public static void Stop()
        {
            Application.Quit();
        }

        static Dictionary<FieldInfo, object> s_FirstStatics;

        /// <summary>
        /// Gives every static field of the game and the plug-ins the value it had before the first
        /// start, so that a game started again in the same process (as the tests do) starts afresh:
        /// collections that were empty then are emptied, other values put back (collections that
        /// held something then are left as they are).
        /// </summary>
        static void ResetStatics()
        {
            if (s_FirstStatics == null)
            {
                s_FirstStatics = new Dictionary<FieldInfo, object>();
                foreach (Assembly assembly in new[] { typeof(Game).Assembly, typeof(CymevelSDK).Assembly })
                {
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.IsGenericTypeDefinition)
                            continue;
                        foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            object value = field.IsLiteral ? null : field.GetValue(null);
                            ICollection collection = value as ICollection;
                            if (!field.IsLiteral && (collection == null || collection.Count == 0))
                                s_FirstStatics[field] = value;
                        }
                    }
                }
                return;
            }
            foreach (KeyValuePair<FieldInfo, object> first in s_FirstStatics)
            {
                if (!first.Key.IsInitOnly)
                    first.Key.SetValue(null, first.Value);
                IList list = first.Value as IList;
                IDictionary dictionary = first.Value as IDictionary;
                if (list != null && !list.IsFixedSize)
                    list.Clear();
                else if (dictionary != null)
                    dictionary.Clear();
            }
        }

        /// <summary>
        /// A scene's root objects are described in Scenes/NAME.prefab beside the host.
        /// </summary>
        static void CreateScene(string name)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Scenes", name + ".prefab");
            if (File.Exists(file))
                PlayerLoop.CreateRoot(name, File.ReadAllLines(file));
        }

        public static void Wait(float seconds)
        {
            for (float t = 0; t < seconds; t += FrameTime)
                PlayerLoop.Step(FrameTime);
        }

        /// <summary>
        /// The object at PATH, names separated by '/'; a clone also answers to its name without
        /// "(Clone)", and NAME#N is the Nth active sibling of that name (as show marks it).
        /// </summary>
        public static GameObject Find(string path)
        {
            string[] names = path.Split('/');
            List<GameObject> roots = Active(PlayerLoop.RootObjects);
            foreach (GameObject root in roots)
            {
                if (!Matches(root, roots, names[0]))
                    continue;
                Transform at = root.transform;
                for (int i = 1; i < names.Length && at != null; i++)
                {
                    List<GameObject> children = Children(at);
                    GameObject next = children.Find(child => Matches(child, children, names[i]));
                    at = next == null ? null : next.transform;
                }
                if (at != null)
                    return at.gameObject;
            }
            return null;
        }

        static bool Matches(GameObject go, List<GameObject> siblings, string name)
        {
            if (go.name == name || go.name == name + "(Clone)")
                return true;
            int mark = name.LastIndexOf('#');
            int number;
            if (mark < 0 || !int.TryParse(name.Substring(mark + 1), out number))
                return false;
            string first = name.Substring(0, mark);
            return (go.name == first || go.name == first + "(Clone)") && Number(go, siblings) == number;
        }

        /// <summary>
        /// Which of the active siblings named as go it is: 1 for the first.
        /// </summary>
        static int Number(GameObject go, List<GameObject> siblings)
        {
            return siblings.TakeWhile(sibling => sibling != go).Count(sibling => sibling.name == go.name) + 1;
        }

        static List<GameObject> Active(IEnumerable<GameObject> objects)
        {
            return objects.Where(go => go.activeInHierarchy).ToList();
        }

        static List<GameObject> Children(Transform at)
        {
            return Active(at.Cast<Transform>().Select(child => child.gameObject));
        }

        public static bool Click(string path)
        {
            GameObject go = Find(path);
            if (go == null)
                return false;
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
            return true;
        }

        public static bool Type(string path, string text)
        {
            GameObject go = Find(path);
            UIInput input = go == null ? null : go.GetComponent<UIInput>();
            if (input == null)
                return false;
            input.value = text;
            return true;
        }

        /// <summary>
        /// What a swipe that ends on the cell at PATH (or on something inside it) does: the
        /// UICenterOnChild above it centres on it.
        /// </summary>
        public static bool Drag(string path)
        {
            GameObject go = Find(path);
            for (Transform cell = go == null ? null : go.transform; cell != null && cell.parent != null; cell = cell.parent)
            {
                UICenterOnChild center = cell.parent.GetComponent<UICenterOnChild>();
                if (center != null)
                {
                    center.CenterOn(cell);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The tree of active objects with each label's text, sprite name, toggle and input value;
        /// the second and later active siblings of one name are marked NAME#2, NAME#3, ... Of Game,
        /// only the windows the game puts under it.
        /// </summary>
        public static string Show()
        {
            StringBuilder text = new StringBuilder();
            List<GameObject> roots = Active(PlayerLoop.RootObjects);
            foreach (GameObject root in roots)
            {
                if (root.name == "Game")
                {
                    // Game itself draws nothing; the windows the game puts under it do.
                    List<GameObject> windows = Children(root.transform);
                    if (windows.Count > 0)
                        text.Append("Game\n");
                    foreach (GameObject window in windows)
                        Show(window, windows, 1, text);
                }
                else if (root.name != "SDKScript")
                    Show(root, roots, 0, text);
            }
            return text.ToString();
        }

        static void Show(GameObject go, List<GameObject> siblings, int depth, StringBuilder text)
        {
            text.Append(' ', depth * 2).Append(go.name);
            int number = Number(go, siblings);
            if (number > 1)
                text.Append('#').Append(number);
            UILabel label = go.GetComponent<UILabel>();
            if (label != null)
                text.Append(" \"").Append(label.text).Append('"');
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName))
                text.Append(" sprite=").Append(sprite.spriteName);
            UIToggle toggle = go.GetComponent<UIToggle>();
            if (toggle != null)
                text.Append(toggle.value ? " [on]" : " [off]");
            UIInput input = go.GetComponent<UIInput>();
            if (input != null)
                text.Append(" input=\"").Append(input.value).Append('"');
            UIButton button = go.GetComponent<UIButton>();
            if (button != null && !button.isEnabled)
                text.Append(" (disabled)");
            text.Append('\n');
            List<GameObject> children = Children(go.transform);
            foreach (GameObject child in children)
                Show(child, children, depth + 1, text);
        }
    }
}
