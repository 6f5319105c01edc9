// A plain stand-in for the Unity engine, which doesn't run here: only the members that src/, the
// example and the tests call, each doing the engine's part so that the scripts run as in Unity.
namespace UnityEngine
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Reflection;

	public enum SystemLanguage
	{
		English = 10,
		Italian = 21,
		/// <summary>
		/// Every other language.
		/// </summary>
		Unknown
	}

	public static class Application
	{
		/// <summary>
		/// The machine's UI culture, which .NET reads from LANG.
		/// </summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "en":
						return SystemLanguage.English;
					case "it":
						return SystemLanguage.Italian;
					default:
						return SystemLanguage.Unknown;
				}
			}
		}
	}

	/// <summary>
	/// Kept in a file in the working folder, one "key=value" a line, so that values last from one
	/// run to the next.
	/// </summary>
	public static class PlayerPrefs
	{
		private const string FileName = "PlayerPrefs.txt";

		public static bool HasKey(string key)
		{
			return Load().ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			int value;
			Load().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Load();
			prefs[key] = value;
			File.WriteAllLines(FileName, prefs.Select(pref => pref.Key + "=" + pref.Value));
		}

		private static Dictionary<string, int> Load()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(FileName))
			{
				foreach (string line in File.ReadAllLines(FileName))
				{
					int separator = line.LastIndexOf('=');
					prefs[line.Substring(0, separator)] = int.Parse(line.Substring(separator + 1));
				}
			}

			return prefs;
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent)
		{
		}
	}

	public sealed class SerializeField : Attribute
	{
	}

	public class GameObject
	{
		internal readonly List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			component.Call("OnEnable");
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in gameObject.components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}

			return null;
		}

		/// <summary>
		/// Calls the named method, private ones too, on every component of the object.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in gameObject.components)
			{
				component.Call(methodName);
			}
		}

		internal void Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method != null)
			{
				method.Invoke(this, null);
			}
		}
	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get
			{
				return isEnabled;
			}
			set
			{
				if (value != isEnabled)
				{
					isEnabled = value;
					Call(value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
