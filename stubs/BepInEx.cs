// Stand-in for BepInEx, the mod loader (not served): only the members the plug-ins call.
using System;

namespace BepInEx
{
	[AttributeUsage(AttributeTargets.Class)]
	public class BepInPlugin : Attribute
	{
		public BepInPlugin(string GUID, string Name, string Version)
		{
		}
	}

	public class PluginInfo
	{
		public string Location;
	}

	public class BaseUnityPlugin : UnityEngine.MonoBehaviour
	{
		// As BepInEx sets it: the file of the plug-in's assembly.
		public PluginInfo Info => new PluginInfo { Location = GetType().Assembly.Location };
	}
}

namespace BepInEx.Logging
{
	public static class Logger
	{
		public static ManualLogSource CreateLogSource(string sourceName)
		{
			return new ManualLogSource { SourceName = sourceName };
		}
	}

	public class ManualLogSource
	{
		public string SourceName;

		public void LogInfo(object data)
		{
			Console.WriteLine($"[Info   :{SourceName}] {data}");
		}

		public void LogError(object data)
		{
			Console.WriteLine($"[Error  :{SourceName}] {data}");
		}
	}
}
