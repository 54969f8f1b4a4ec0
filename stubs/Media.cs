// Stand-in for the Unity engine's sound, animation and view components. There is no renderer or
// mixer: a sound a person would hear and an animation that starts are printed as a line.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void Play() { Host.Print("sound", name + " plays"); }
		public void Pause() { Host.Print("sound", name + " paused"); }
		public void PlayOneShot(AudioClip clip) { if (enabled) Heard(clip, volume); }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Heard(clip, 1); }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { Heard(clip, volume); }

		static void Heard(AudioClip clip, float volume)
		{
			if (clip && volume > 0) Host.Print("sound", clip.name + " at " + volume.ToString("0.###", CultureInfo.InvariantCulture));
		}
	}

	public class AnimationClip : Object { }

	public enum WrapMode { Default, ClampForever }

	public class AnimationState
	{
		public float speed = 1;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string clipName]
		{
			get
			{
				// An unknown clip name gets a new state here; the engine returns null for a clip
				// the Animation does not hold.
				if (!states.TryGetValue(clipName, out AnimationState state)) states[clipName] = state = new AnimationState();
				return state;
			}
		}

		public bool Play(string clipName) { CrossFade(clipName); return true; }

		public void CrossFade(string clipName)
		{
			playing = clipName;
			Host.Print("animation", transform.root.name + " plays " + clipName);
		}

		public bool IsPlaying(string clipName) { return playing == clipName; }
	}

	public class Camera : Behaviour { }

	public class Projector : Behaviour { }

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}
}
