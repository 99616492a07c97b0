/*
 * A prefix before each PlayerControllerB LateUpdate resets sprintTime to 20, overwriting any other
 * value every frame.
 */
using GameNetcodeStuff;
using HarmonyLib;

namespace LethalBruh.Patches
{
	[HarmonyPatch(typeof(PlayerControllerB))]
	internal class PlayerControllerBPatch
	{
		[HarmonyPatch("LateUpdate")]
		[HarmonyPrefix]
		private static void LongerSprintPatch(ref float ___sprintTime)
		{
			___sprintTime = 20f;
		}

	}
}
