// Stand-in for Unity's built-in components: Animation with placeholder clips, Animator, AudioSource,
// GUIText, Rigidbody and a sphere Collider.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Every clip is a blank placeholder one second long that loops.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

		/// <summary>Stops the other clips and plays this one from its start.</summary>
		public void Play(string animation)
		{
			foreach (var state in states.Values)
				state.playing = false;
			this[animation].playing = true;
			this[animation].normalizedTime = 0;
		}

		public void Stop(string name) => this[name].playing = false;

		public bool IsPlaying(string name) => this[name].playing;

		internal void Advance(float deltaTime)
		{
			foreach (var state in states.Values)
				if (state.playing)
					state.normalizedTime += state.speed * deltaTime;
		}
	}

	public class AnimationState
	{
		internal bool playing;
		public float speed = 1;
		public float normalizedTime;
	}

	public class Animator : Behaviour
	{
		/// <summary>The triggers set, in order, for the host to read.</summary>
		public List<string> triggers { get; } = new List<string>();

		public void SetTrigger(string name) => triggers.Add(name);
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	/// <summary>Mass 1; moves by its velocity each frame and falls when useGravity is on.</summary>
	public class Rigidbody : Component
	{
		internal Vector3 velocity;
		public bool useGravity = true;

		/// <summary>A force acting over one 0.02 s physics step.</summary>
		public void AddForce(Vector3 force) => velocity += force * 0.02f;
	}

	/// <summary>A trigger sphere at its object's position.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
	}
}
