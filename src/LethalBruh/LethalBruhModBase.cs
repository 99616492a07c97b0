/*
 * Loads the plugin at startup. It sets up logging and applies the sprint patch first. It then
 * loads an asset bundle from the plugin's folder and, only if that works, fills the two static
 * clip arrays and applies the Jester patches that read them. Those arrays are the state shared
 * with JesterAIPatch, so they must be filled before that patch is applied.
 */
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using LethalBruh.Patches;
using UnityEngine;

namespace LethalBruh
{
	[BepInPlugin(modGUID, modName, modVersion)]
	public class LethalBruhModBase : BaseUnityPlugin
	{
		private readonly Harmony harmony = new Harmony(modGUID);
		private const string modGUID = "EvleRia.LB";
		private const string modName = "Lethal Bruh LC Mod";
		private const string modVersion = "1.1.0";
		private static LethalBruhModBase Instance;
		internal ManualLogSource MLS;
		internal static AudioClip[] popUpSFX;
		internal static AudioClip[] screamSFX;

		private void Awake()
		{
			if (Instance == null)
			{
				Instance = this;
			}
			MLS = BepInEx.Logging.Logger.CreateLogSource(modGUID);
			MLS.LogInfo("Loading Lethal Bruh Mod.");
			MLS.LogInfo("\r\n.__          __  .__           .__    ___.               .__     \r\n|  |   _____/  |_|  |__ _____  |  |   \\_ |_________ __ __|  |__  \r\n|  | _/ __ \\   __\\  |  \\\\__  \\ |  |    | __ \\_  __ \\  |  \\  |  \\ \r\n|  |_\\  ___/|  | |   Y  \\/ __ \\|  |__  | \\_\\ \\  | \\/  |  /   Y  \\\r\n|____/\\___  >__| |___|  (____  /____/  |___  /__|  |____/|___|  /\r\n          \\/          \\/     \\/            \\/                 \\/ \r\n");
			//patching everything but jester
			harmony.PatchAll(typeof(LethalBruh.Patches.PlayerControllerBPatch));
			//jester
			string audiopath = Instance.Info.Location.TrimEnd("LethalBruh.dll".ToCharArray()) + "jestersfx";
			// The path is the plugin's location with trailing characters from the set in
			// "LethalBruh.dll" trimmed, plus "jestersfx".
			AssetBundle audioBundle = AssetBundle.LoadFromFile(audiopath);
			if (audioBundle == null)
			{
				MLS.LogError("Failed to load audio asset for Jester Free Bird TOTEM Remix Theme!");
				// Returning here skips the Jester patch, so a missing bundle leaves Jester sounds
				// as they were, while the sprint patch applied earlier stays active.
				return;
			}
			// Each call returns every clip at that path, sub-assets included, and the patch uses
			// only element 0.
			popUpSFX = audioBundle.LoadAssetWithSubAssets<AudioClip>("assets/freebird1.mp3");
			screamSFX = audioBundle.LoadAssetWithSubAssets<AudioClip>("assets/freebird2.mp3");
			harmony.PatchAll(typeof(LethalBruh.Patches.JesterAIPatch));
			MLS.LogInfo("Lethal Bruh Mod loaded. Press ESC if the game is frozen occasionally.");
			MLS.LogInfo("Beware of any Gribnar activities.");
			harmony.PatchAll(typeof(LethalBruhModBase));
		}
	}
}
