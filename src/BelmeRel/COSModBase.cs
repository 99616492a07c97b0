/*
 * Unity calls Awake on this BepInEx plugin, which records the first instance statically, creates a
 * log source under the plugin ID, logs startup text and applies Harmony patches from
 * PlayerControllerBPatch and from this class.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;
using LethalBruh.Patches;
using BepInEx.Logging;

namespace BelmeRel
{
    [BepInPlugin(modGUID, modName, modVersion)]
    public class COSModBase : BaseUnityPlugin
    {
        private const string modGUID = "EvleRia.LB";
        private const string modName = "Lethal Bruh LC Mod";
        private const string modVersion = "1.0.2";

        /// <summary>
        /// Harmony instance keyed by the plugin ID, used by both PatchAll calls in Awake.
        /// </summary>
        private readonly Harmony harmony = new Harmony(modGUID);

        private static COSModBase Instance;

        internal ManualLogSource MLS;

        private void Awake()
        {
            // Only the first plugin object keeps the static slot; later ones still log and patch.
            if (Instance == null)
            {
                Instance = this;
            }
            // Must run before the LogInfo calls below, which all use MLS.
            MLS = BepInEx.Logging.Logger.CreateLogSource(modGUID);
            this.MLS.LogInfo("\r\n.__          __  .__           .__    ___.               .__     \r\n|  |   _____/  |_|  |__ _____  |  |   \\_ |_________ __ __|  |__  \r\n|  | _/ __ \\   __\\  |  \\\\__  \\ |  |    | __ \\_  __ \\  |  \\  |  \\ \r\n|  |_\\  ___/|  | |   Y  \\/ __ \\|  |__  | \\_\\ \\  | \\/  |  /   Y  \\\r\n|____/\\___  >__| |___|  (____  /____/  |___  /__|  |____/|___|  /\r\n          \\/          \\/     \\/            \\/                 \\/ \r\n");

            harmony.PatchAll(typeof(PlayerControllerBPatch));

            this.MLS.LogInfo("Lethal Bruh Mod initiated. Press ESC if the game is frozen occasionally.");
            this.MLS.LogInfo("Beware of any Gorvan activities.");

            // Applies any Harmony patch attributes declared on this class itself.
            harmony.PatchAll(typeof(COSModBase));
        }
    }
}
