// Stand-in for the Unity engine's components and services (UnityEngine, UnityEngine.UI,
// UnityEngine.SceneManagement): each keeps what the scripts set and gives it back when they read
// it. Time, input, the on-screen keyboard, prefs, logging, GUI labels and scene loads go through
// the stand-in's world in Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float depth;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>The state of the clip of that name.</summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				// Any name gets a fresh state with speed 1 here, unlike Unity, which returns null
				// for a clip the component does not have.
				if (!states.TryGetValue(name, out state))
					states[name] = state = new AnimationState();
				return state;
			}
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		Material shared;

		public Material material
		{
			get { return shared ?? (shared = new Material()); }
			set { shared = value; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	/// <summary>A sphere of the stand-in's own radius; triggers are checked by the engine's frame.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public float radius = 0.5f;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public bool useGravity = true;
		public Vector3 velocity;
		Vector3 force;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void AddForce(Vector3 f)
		{
			force = force + f;
		}

		internal void Step(float dt)
		{
			velocity = velocity + force / mass * dt;
			if (useGravity)
				velocity = velocity + new Vector3(0, -9.81f, 0) * dt;
			transform.position = transform.position + velocity * dt;
			force = Vector3.zero;
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum WrapMode
	{
		Once, Loop, PingPong, Default, ClampForever
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored, so nothing is added, unlike Unity, which adds the required
		/// component along with the script.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Every frame lasts a fixed Engine.FrameTime scaled by timeScale, unlike Unity, where it
		/// is the measured time of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
		/// <summary>
		/// Not smoothed here, unlike Unity.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
	}

	public enum KeyCode
	{
		None, Escape
	}

	public static class Input
	{
		public static bool GetMouseButton(int button)
		{
			return button == 0 && Engine.mouseButton;
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return key != KeyCode.None && Engine.keyUp == key;
		}
	}

	public enum TouchScreenKeyboardType
	{
		Default
	}

	/// <summary>The on-screen keyboard; the host types into the last one opened.</summary>
	public class TouchScreenKeyboard
	{
		public string text;
		public bool done;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type)
		{
			return Engine.keyboard = new TouchScreenKeyboard { text = text };
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string file;

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			int number;
			return values.TryGetValue(key, out value) && int.TryParse(value, out number) ? number : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}

		/// <summary>The stand-in's own: reads the prefs kept in a file (one key=value a line) and saves there later.</summary>
		public static void Load(string path)
		{
			file = path;
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path))
			{
				int at = line.IndexOf('=');
				if (at > 0)
					values[line.Substring(0, at)] = line.Substring(at + 1);
			}
		}

		public static void Save()
		{
			if (file == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Log(message == null ? "Null" : message.ToString());
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.sceneName; } }

		public static void OpenURL(string url)
		{
			// Only logs the address, unlike Unity, which opens it.
			Engine.Log("OpenURL " + url);
		}
	}

	public class GUIStyle
	{
	}

	public static class GUI
	{
		public static Matrix4x4 matrix;

		public static void Label(Rect position, string text, GUIStyle style)
		{
			// Only the text is recorded here; position and style are ignored, unlike Unity, which
			// draws the label.
			Engine.labels.Add(text);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 × 768 here, unlike Unity, which reports the actual screen size.
		/// </summary>
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class RawImage : Behaviour
	{
		public Color color = Color.white;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();

			public void AddListener(Action call)
			{
				listeners.Add(call);
			}

			/// <summary>Runs the listeners; an exception is printed as an error, like the engine's console.</summary>
			public void Invoke()
			{
				foreach (Action call in listeners)
				{
					try
					{
						call();
					}
					catch (Exception e)
					{
						Engine.Error("onClick: " + e.GetType().Name + ": " + e.Message);
					}
				}
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>Carried out at the end of the frame.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.sceneName };
		}
	}
}
