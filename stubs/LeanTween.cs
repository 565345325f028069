// Small replacement for LeanTween: rotateX, moveLocalX and moveLocalY move the value from where it
// is to the target over the time, in scaled time, ending exactly on the target.
using System;
using System.Collections;
using UnityEngine;

public class LeanTween
{
	static public void rotateX (GameObject go, float to, float time)
	{
		Transform t = go.transform;
		Engine.Run(null, Tween(t.localRotation.x, to, time, v => t.localRotation.x = v));
	}

	static public void moveLocalX (GameObject go, float to, float time)
	{
		Transform t = go.transform;
		Engine.Run(null, Tween(t.localPosition.x, to, time, v => t.localPosition.x = v));
	}

	static public void moveLocalY (GameObject go, float to, float time)
	{
		Transform t = go.transform;
		Engine.Run(null, Tween(t.localPosition.y, to, time, v => t.localPosition.y = v));
	}

	static IEnumerator Tween (float from, float to, float time, Action<float> set)
	{
		double start = Engine.clock;
		while (Engine.clock < start + time - 1e-6) {
			set(from + (to - from) * (float)((Engine.clock - start) / time));
			yield return null;
		}
		set(to);
	}
}
