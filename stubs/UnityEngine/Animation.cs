// Stands in for the Unity engine (UnityEngine.dll): legacy animation. A clip the scene does not give
// is a blank placeholder of one second (missing art); its state's time runs with the frames and ends.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name { get; internal set; }
		public bool enabled;
		public float time;
		public float speed = 1f;
		public float length { get; internal set; }
	}

	public class Animation : Behaviour, IEnumerable
	{
		List<AnimationState> aStates = new List<AnimationState>();

		/// <summary>The state of the named clip.</summary>
		public AnimationState this[string clip]
		{
			get
			{
				foreach (AnimationState s in aStates)
					if (s.name == clip) return s;
				AnimationState state = new AnimationState { name = clip, length = 1f };
				aStates.Add(state);
				return state;
			}
		}

		/// <summary>Stops the other clips and runs this one from its current time at its speed.</summary>
		public bool Play(string clip)
		{
			AnimationState state = this[clip];
			foreach (AnimationState s in aStates)
				if (s != state && s.enabled)
				{
					s.enabled = false;
					s.time = 0;
				}
			state.enabled = true;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in aStates)
			{
				s.enabled = false;
				s.time = 0;
			}
		}

		/// <summary>The object's clip states.</summary>
		public IEnumerator GetEnumerator() { return aStates.GetEnumerator(); }

		/// <summary>Moves each playing clip on; past its end, or below 0 when running backwards, it stops at time 0.</summary>
		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in aStates)
			{
				if (!s.enabled) continue;
				s.time += deltaTime * s.speed;
				if ((s.speed >= 0 && s.time >= s.length) || (s.speed < 0 && s.time <= 0))
				{
					s.enabled = false;
					s.time = 0;
				}
			}
		}

		internal override Component CopyFor(GameObject owner)
		{
			Animation a = (Animation)base.CopyFor(owner);
			a.aStates = new List<AnimationState>();
			return a;
		}
	}
}
