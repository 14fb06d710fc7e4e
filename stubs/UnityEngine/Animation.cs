// Stand-in for the Unity engine, not the engine itself: animation by clip name, with no pose and
// no blending. A clip plays from Play or CrossFade until it is stopped.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode { Default, Once, Loop }

	public enum PlayMode { StopSameLayer, StopAll }

	public class AnimationClip : Object
	{
		public float length;
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
		public int layer;
		internal AnimationClip clip;
		internal bool playing;

		public float length { get { return clip.length; } }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		/// <summary>
		/// The clip's state, or null where the Animation has no clip of that name.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				states.TryGetValue(name, out state);
				return state;
			}
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states[newName] = new AnimationState { clip = clip };
		}

		public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
		{
			AnimationState state = this[animation];
			if (state == null)
				return false;
			foreach (AnimationState other in states.Values)
				if (mode == PlayMode.StopAll || other.layer == state.layer)
					other.playing = false;
			state.playing = true;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public void Stop(string name)
		{
			if (this[name] != null)
				this[name].playing = false;
		}

		public bool IsPlaying(string name)
		{
			return this[name] != null && this[name].playing;
		}
	}
}
