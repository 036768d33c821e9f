/*
 * Hooks RoR2's Util.GetBestBodyName in Awake so seer station objects are labelled with their
 * target stage; every other object falls through to the original method.
 */
using BepInEx;
using RoR2;
using UnityEngine;

namespace SeerPing
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    public sealed class SeerPingPlugin : BaseUnityPlugin
    {
        public const string MODNAME  = "SeerPing";
        public const string AUTHOR   = "Almetro";
        public const string GUID     = "com." + AUTHOR + "." + MODNAME;
        public const string VERSION  = "1.0.0";
        private void Awake()
        {
            On.RoR2.Util.GetBestBodyName += (orig, bodyObject) =>
            {
                // A null object gets an empty name, which fails the check below and is passed on
                // to the original.
                string name = bodyObject == null ? "" : bodyObject.name;
                if (name.Contains("SeerStation"))
                {
                    SeerStationController seerStationController = bodyObject.GetComponent<SeerStationController>();
                    int targetSceneDefIndex = seerStationController.NetworktargetSceneDefIndex;
                    // The target scene index is looked up in the catalog and its name token
                    // localized into the label.
                    return "Lunar Seer (" + Language.GetString(SceneCatalog.GetSceneDef(targetSceneDefIndex).nameToken) + ")";
                }
                return orig(bodyObject);
            };
        }
    }
}
