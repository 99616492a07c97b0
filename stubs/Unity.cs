// Stand-in for the Unity engine (not served): only the members the plug-ins call.
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class MonoBehaviour : Object
	{
	}

	public class AudioClip : Object
	{
	}

	// A bundle file lists its asset names, one a line.
	public class AssetBundle : Object
	{
		private string[] assets;

		public static AssetBundle LoadFromFile(string path)
		{
			return File.Exists(path) ? new AssetBundle { assets = File.ReadAllLines(path) } : null;
		}

		public T[] LoadAssetWithSubAssets<T>(string name) where T : Object, new()
		{
			return assets.Contains(name) ? new[] { new T { name = name } } : new T[0];
		}
	}
}
