// Stands in for the game engine's audio (AudioSource, and the mixer in UnityEngine.Audio). There is
// no sound device: nothing plays.
using System.Collections.Generic;
using UnityEngine.Audio;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public float pitch = 1;
		public AudioMixerGroup outputAudioMixerGroup;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		readonly Dictionary<string, float> values = new Dictionary<string, float>();

		public bool SetFloat(string name, float value)
		{
			values[name] = value;
			return true;
		}

		public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
	}

	public class AudioMixerGroup : Object
	{
	}
}
