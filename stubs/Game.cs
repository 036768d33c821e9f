// Stands in for the game, Unity and BepInEx. The start runs the plugin's Awake, then prints the
// name of an object per argument: "name", "name=destination" for a Seer station, or "" for none.
using System;
using System.Collections.Generic;
using System.Reflection;
using RoR2;
using UnityEngine;

// Awake runs first by reflection; Util.GetBestBodyName then calls whatever the hook field holds,
// giving it an original that returns the object's name or "?", and each Seer argument appends the
// SceneDef its station indexes.
typeof(SeerPing.SeerPingPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new SeerPing.SeerPingPlugin(), null);
foreach (string arg in args)
{
    string[] parts = arg.Split('=', 2);
    GameObject body = arg == "" ? null : new GameObject { name = parts[0] };
    if (parts.Length > 1)
    {
        Language.strings[arg] = parts[1];
        body.components.Add(new SeerStationController { NetworktargetSceneDefIndex = SceneCatalog.sceneDefs.Count });
        SceneCatalog.sceneDefs.Add(new SceneDef { nameToken = arg });
    }
    Console.WriteLine(Util.GetBestBodyName(body));
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }
    public class BaseUnityPlugin { }
}

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public List<object> components = new();
        public T GetComponent<T>() => (T)components.Find(component => component is T);
    }
}

namespace RoR2
{
    public class SeerStationController
    {
        public int NetworktargetSceneDefIndex;
    }
    public class SceneDef
    {
        public string nameToken;
    }
    public static class SceneCatalog
    {
        public static List<SceneDef> sceneDefs = new();
        public static SceneDef GetSceneDef(int index) => sceneDefs[index];
    }
    public static class Language
    {
        public static Dictionary<string, string> strings = new();
        public static string GetString(string token) => strings[token];
    }
    public static class Util
    {
        public static string GetBestBodyName(GameObject bodyObject) => On.RoR2.Util.GetBestBodyName(body => body == null ? "?" : body.name, bodyObject);
    }
}

namespace On.RoR2
{
    public static class Util
    {
        public static Func<Func<GameObject, string>, GameObject, string> GetBestBodyName;
    }
}
