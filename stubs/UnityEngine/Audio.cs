// Stand-in for the Unity engine, not the engine itself: sound. Nothing is heard; each clip
// played is written as a line on standard output.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		/// <summary>
		/// Seconds of sound: none, since the clips are blank placeholders.
		/// </summary>
		public float length { get { return 0; } }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;

		public void Play()
		{
			Console.WriteLine("sound " + clip.name);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			Console.WriteLine("sound " + clip.name);
		}
	}
}
