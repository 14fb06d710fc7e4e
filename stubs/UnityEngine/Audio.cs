// Stand-in for the Unity engine, not the engine itself: sound. Nothing is heard; each clip
// played is written as a line on standard output.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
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
