// Stand-in for the game's own classes (not served): the fields and methods the patches name,
// with clips and values as the game's prefab would set them.
using System.Runtime.CompilerServices;
using UnityEngine;

public class JesterAI : MonoBehaviour
{
	public AudioClip popGoesTheWeaselTheme = new AudioClip { name = "popGoesTheWeasel" };
	public AudioClip screamingSFX = new AudioClip { name = "jesterScream" };
	public float popUpTimer;

	// Not inlined, so that Harmony's patches run wherever the game calls these.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Start()
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetJesterInitialValues()
	{
		popUpTimer = 20f;
	}
}

namespace GameNetcodeStuff
{
	public class PlayerControllerB : MonoBehaviour
	{
		public float sprintTime = 11f;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LateUpdate()
		{
		}
	}
}
