// Stand-in for UnityEngine.Resources: reads the Resources folder copied beside the program. A text file loads as a
// TextAsset, a view file (.prefab) as a prefab GameObject; sound and textures load as blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type type)
		{
			string key = type.Name + ":" + path;
			if (cache.TryGetValue(key, out Object cached))
				return cached;
			Object asset = null;
			if (typeof(AudioClip).IsAssignableFrom(type) || typeof(Texture).IsAssignableFrom(type))
			{
				asset = (Object)Activator.CreateInstance(type);
				asset.name = Path.GetFileName(path);
			}
			else
			{
				string full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
				string folder = Path.GetDirectoryName(full);
				string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(full) + ".*") : new string[0];
				string prefab = files.FirstOrDefault(f => f.EndsWith(".prefab"));
				string text = files.FirstOrDefault(f => !f.EndsWith(".prefab"));
				if (prefab != null && type.IsAssignableFrom(typeof(GameObject)))
					asset = ViewFile.Build(File.ReadAllText(prefab), true);
				else if (text != null && type.IsAssignableFrom(typeof(TextAsset)))
					asset = new TextAsset(File.ReadAllBytes(text)) { name = Path.GetFileName(path) };
			}
			if (asset != null)
				cache[key] = asset;
			return asset;
		}
	}
}
