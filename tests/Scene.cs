using System;
using UnityEngine;
using Xunit;

// The stand-in engine is one static scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on an empty scene and builds the objects its scripts look up.</summary>
public abstract class Scene
{
	protected Scene() => Host.Reset();

	protected static GameObject Go(string name, string tag = "Untagged", GameObject parent = null, bool active = true, params Type[] parts)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.SetActive(active);
		foreach (var part in parts)
			g.AddComponent(part);
		return g;
	}

	/// <summary>An object with a trigger sphere at the given place.</summary>
	protected static GameObject Body(string name, float x, string tag = "Untagged", params Type[] parts)
	{
		var g = Go(name, tag, null, true, parts);
		g.AddComponent<Collider>();
		g.transform.position = new Vector3(x, 0, 0);
		return g;
	}

	protected static void Run(float seconds, float step = 0.1f)
	{
		for (float t = 0; t < seconds - 0.001f; t += step)
			Host.Frame(step);
	}

	/// <summary>The object is still there a moment before the given time and gone a moment after.</summary>
	protected static void GoneAfter(GameObject g, float seconds)
	{
		Run(seconds - 0.1f);
		Assert.True(g != null);
		Run(0.2f);
		Assert.True(g == null);
	}

	protected static void Press(KeyCode key)
	{
		Host.Press(key);
		Host.Frame();
	}

	protected static bool Playing(GameObject g, string clip) => g.GetComponent<Animation>().IsPlaying(clip);
}
