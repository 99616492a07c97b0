/*
 * Checks the plug-ins end to end: each test starts one plug-in through its private Awake as the
 * host would, drives the game stubs, then reads the patched fields and the captured console log.
 * Console output goes to a per-test writer, and disposal removes the patches made under the
 * plug-ins' Harmony ID and rewrites the bundle file, so one test's patches and bundle edits do not
 * reach the next.
 */
using System;
using System.IO;
using System.Reflection;
using BelmeRel;
using BepInEx;
using GameNetcodeStuff;
using HarmonyLib;
using LethalBruh;
using Xunit;

// Harmony's patches are process-wide: the tests stay in this one class, which xunit runs one test at a time.
public class PluginTests : IDisposable
{
	private static readonly string bundle = Path.Combine(AppContext.BaseDirectory, "jestersfx");
	/// <summary>
	/// Read at construction so that tests which delete or overwrite the bundle can have its text
	/// put back in Dispose.
	/// </summary>
	private readonly string bundleText = File.ReadAllText(bundle);
	private readonly StringWriter log = new StringWriter();
	private readonly JesterAI jester = new JesterAI();
	private readonly PlayerControllerB player = new PlayerControllerB();

	public PluginTests()
	{
		// Log assertions read this writer, which collects what the plug-in and the game stubs
		// print during this test.
		Console.SetOut(log);
	}

	public void Dispose()
	{
		// Without this, a plug-in started by one test would keep changing the game stubs in the
		// next.
		new Harmony("EvleRia.LB").UnpatchAll("EvleRia.LB");
		File.WriteAllText(bundle, bundleText);
	}

	// As BepInEx and Unity start a plug-in: create it, then call its private Awake.
	private static void Awake<T>() where T : BaseUnityPlugin, new()
	{
		typeof(T).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new T(), null);
	}

	private void RunGame()
	{
		jester.Start();
		jester.SetJesterInitialValues();
		player.LateUpdate();
	}

	[Fact]
	public void StartLogsBannerAndLoadedLines()
	{
		Awake<LethalBruhModBase>();
		Assert.Contains("[Info   :EvleRia.LB] Loading Lethal Bruh Mod.", log.ToString());
		Assert.Contains("|____/\\___  >__|", log.ToString());
		Assert.Contains("Beware of any Gribnar activities.", log.ToString());
	}

	[Fact]
	public void OlderVersionPatchesSprintOnly()
	{
		Awake<COSModBase>();
		RunGame();
		Assert.Contains("Beware of any Gorvan activities.", log.ToString());
		Assert.Equal(20f, player.sprintTime);
		Assert.Equal("popGoesTheWeasel", jester.popGoesTheWeaselTheme.name);
		Assert.Equal(20f, jester.popUpTimer);
	}

	[Fact]
	public void SprintTimeIs20EveryFrame()
	{
		Awake<LethalBruhModBase>();
		player.LateUpdate();
		// A value changed mid-game must be set back on the next frame, not only at start.
		player.sprintTime = 3f;
		player.LateUpdate();
		Assert.Equal(20f, player.sprintTime);
	}

	[Fact]
	public void JesterPlaysTheBundlesClips()
	{
		Awake<LethalBruhModBase>();
		jester.Start();
		Assert.Equal("assets/freebird1.mp3", jester.popGoesTheWeaselTheme.name);
		Assert.Equal("assets/freebird2.mp3", jester.screamingSFX.name);
	}

	[Fact]
	public void JesterPopUpTimerIs35()
	{
		Awake<LethalBruhModBase>();
		jester.SetJesterInitialValues();
		Assert.Equal(35f, jester.popUpTimer);
	}

	[Fact]
	public void NoBundleLogsErrorAndLeavesTheJester()
	{
		File.Delete(bundle);
		Awake<LethalBruhModBase>();
		RunGame();
		Assert.Contains("[Error  :EvleRia.LB] Failed to load audio asset", log.ToString());
		Assert.DoesNotContain("Lethal Bruh Mod loaded.", log.ToString());
		Assert.Equal("popGoesTheWeasel", jester.popGoesTheWeaselTheme.name);
		Assert.Equal("jesterScream", jester.screamingSFX.name);
		Assert.Equal(20f, jester.popUpTimer);
		Assert.Equal(20f, player.sprintTime);
	}

	[Fact]
	public void BundleWithoutTheClipsKeepsTheGamesClips()
	{
		// The bundle still loads but lists neither clip name that the Jester test expects.
		File.WriteAllText(bundle, "assets/other.mp3\n");
		Awake<LethalBruhModBase>();
		jester.Start();
		Assert.Equal("popGoesTheWeasel", jester.popGoesTheWeaselTheme.name);
		Assert.Equal("jesterScream", jester.screamingSFX.name);
	}
}
