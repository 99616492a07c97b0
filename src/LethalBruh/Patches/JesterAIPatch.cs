using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace LethalBruh.Patches
{
	[HarmonyPatch(typeof(JesterAI))]
	internal class JesterAIPatch
	{
		//popUpSFX
		[HarmonyPatch("Start")]
		[HarmonyPrefix]
		public static void JesterAIPopUpSFXPatch(ref AudioClip ___popGoesTheWeaselTheme)
		{
			AudioClip[] popSfx = LethalBruhModBase.popUpSFX;
			// A null or empty array leaves the game's own clip in place.
			if (popSfx != null && popSfx.Length != 0)
			{
				AudioClip item = popSfx[0];
				___popGoesTheWeaselTheme = item;
			}
		}
		//screamSFX
		[HarmonyPatch("Start")]
		[HarmonyPrefix]
		public static void JesterAIScreamSFXPatch(ref AudioClip ___screamingSFX)
		{
			AudioClip[] screamSfx = LethalBruhModBase.screamSFX;
			if (screamSfx != null && screamSfx.Length != 0)
			{
				AudioClip item = screamSfx[0];
				___screamingSFX = item;
			}
		}

		[HarmonyPatch("SetJesterInitialValues")]
		[HarmonyPostfix]
		public static void JestAIInitialPatch(ref float ___popUpTimer)
		{
			// Runs after SetJesterInitialValues, so 35 seconds replaces whatever value it set.
			___popUpTimer = 35f;
		}


	}
}
