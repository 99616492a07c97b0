// The start: plays the host's part. BepInEx creates each plug-in of LethalBruh.dll and Unity calls its
// Awake; then the game starts one Jester and runs one player's frame.
using System.Reflection;
using BepInEx;
using GameNetcodeStuff;

foreach (Type type in typeof(LethalBruh.LethalBruhModBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseUnityPlugin))))
{
	type.GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(type), null);
}
var jester = new JesterAI();
jester.Start();
jester.SetJesterInitialValues();
var player = new PlayerControllerB();
player.LateUpdate();
Console.WriteLine($"Jester: {jester.popGoesTheWeaselTheme.name}, {jester.screamingSFX.name}, pop-up timer {jester.popUpTimer}");
Console.WriteLine($"Player: sprint time {player.sprintTime}");
