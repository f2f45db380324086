// Stand-in for the Unity engine (UnityEngine): sound, animation, rendering and immediate-mode GUI
// as plain state. Nothing is heard or drawn: an AudioSource keeps its clip and whether it plays,
// an Animation the clip it plays, a Renderer its material's texture, GUI.skin its label style, and
// Event.current the pass OnGUI runs for.

namespace UnityEngine
{
	/// <summary>A named sound asset; the scenes make blank ones.</summary>
	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool mute;
		public float pitch = 1f;
		bool m_Playing;

		public bool isPlaying { get { return m_Playing; } }

		public void Play() { m_Playing = clip != null; }

		public void PlayOneShot(AudioClip oneShot) { m_Playing = true; }

		/// <summary>Plays the clip from a temporary object at that point, removed a second later.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Object.Destroy(go, 1f);
		}
	}

	public class Animation : Behaviour
	{
		string m_Playing;

		public bool IsPlaying(string name) { return m_Playing == name; }

		public void PlayQueued(string animation)
		{
			if (m_Playing == null)
				m_Playing = animation;
		}

		public void CrossFade(string animation) { m_Playing = animation; }

		public void CrossFade(string animation, float fadeLength) { m_Playing = animation; }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
	}

	public enum EventType { Layout, Repaint }

	/// <summary>The GUI event that OnGUI is called for: each frame a layout pass, then a repaint pass.</summary>
	public class Event
	{
		public static Event current;
		public EventType type;
	}
}
