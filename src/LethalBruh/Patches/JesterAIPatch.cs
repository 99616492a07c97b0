/*
 * Harmony patches on JesterAI. Two prefixes on Start swap its two sound fields for the plugin's
 * loaded clips, and a postfix on SetJesterInitialValues sets popUpTimer to 35.
 */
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
			// A null or empty array keeps the game's own clip.
			if (popSfx != null && popSfx.Length != 0)
			{
				___popGoesTheWeaselTheme = popSfx[0];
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
				___screamingSFX = screamSfx[0];
			}
		}

		[HarmonyPatch("SetJesterInitialValues")]
		[HarmonyPostfix]
		public static void JesterAIInitialPatch(ref float ___popUpTimer)
		{
			___popUpTimer = 35f;
		}


	}
}
