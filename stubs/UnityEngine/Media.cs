// Stand-in for the Unity engine's camera, audio, animator and sprite components: they keep
// their state for the scripts and render or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The enabled Camera on the active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (var go in World.objects)
					if (go.activeInHierarchy && go.tag == "MainCamera")
					{
						var cam = go.GetComponent<Camera>();
						if (cam != null && cam.enabled) return cam;
					}
				return null;
			}
		}

		/// <summary>Screen pixels to world units for an orthographic view centred on the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float halfH = orthographicSize, halfW = orthographicSize * Screen.width / Screen.height;
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * halfW, c.y + (p.y / Screen.height * 2 - 1) * halfH, p.z);
		}
	}

	public class AudioClip : Object
	{
		public float length;
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>Plays nothing: there is no sound output here.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public class AudioListener : Behaviour { }

	public class AnimationClip : Object { }

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public AnimatorUpdateMode updateMode;
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) => bools.TryGetValue(name, out bool v) && v;
	}

	public class Sprite : Object
	{
		public Bounds bounds;
		public Sprite(float width, float height) { bounds = new Bounds(Vector3.zero, new Vector3(width, height, 0)); }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
	}
}

namespace UnityEngine.Audio
{
	/// <summary>Named by a using directive only.</summary>
	internal class AudioMixer { }
}
