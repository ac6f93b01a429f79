// Stand-in for the spline package the scripts use (Spline, SplineUtilities.SplineUtils), which
// cannot be had here: a small working replacement. A spline is its node positions, joined by
// straight segments of equal parameter length, with a custom value per node; a closed loop
// repeats its first node last.
using System.Collections.Generic;
using UnityEngine;

public class Spline : MonoBehaviour
{
	public List<Vector3> nodes = new List<Vector3>();
	public List<float> customValues = new List<float>();

	/// <summary>The segment that holds t (0..1) and how far along it t lies.</summary>
	int Segment(float t, out float along)
	{
		int count = nodes.Count - 1;
		float f = System.Math.Max(0f, System.Math.Min(t, 1f)) * count;
		int i = System.Math.Min((int)f, count - 1);
		along = f - i;
		return i;
	}

	public Vector3 GetPositionOnSpline(float t)
	{
		float along;
		int i = Segment(t, out along);
		return Vector3.Lerp(nodes[i], nodes[i + 1], along);
	}

	public Quaternion GetOrientationOnSpline(float t)
	{
		float along;
		int i = Segment(t, out along);
		return Quaternion.LookRotation(nodes[i + 1] - nodes[i]);
	}

	public float GetCustomValueOnSpline(float t)
	{
		if (customValues.Count < nodes.Count)
			return 0;
		float along;
		int i = Segment(t, out along);
		return customValues[i] + (customValues[i + 1] - customValues[i]) * along;
	}

	/// <summary>Scans start..end by step for the parameter nearest the point, then refines around it, halving the step each time.</summary>
	public float GetClosestPointParam(Vector3 point, int iterations, float start, float end, float step)
	{
		float best = start;
		float bestDistance = float.MaxValue;
		for (int k = -1; k < iterations; k++)
		{
			float from = k < 0 ? start : best - step;
			float to = k < 0 ? end : best + step;
			if (k >= 0)
				step *= 0.5f;
			for (float p = from; p <= to + 1e-6f; p += step)
			{
				float clamped = System.Math.Max(start, System.Math.Min(p, end));
				float distance = Vector3.Distance(GetPositionOnSpline(clamped), point);
				if (distance < bestDistance)
				{
					bestDistance = distance;
					best = clamped;
				}
			}
		}
		return best;
	}
}

namespace SplineUtilities
{
	public static class SplineUtils
	{
		/// <summary>Loop repeats v into start..end, PingPong bounces between them, the other modes clamp.</summary>
		public static float WrapValue(float v, float start, float end, WrapMode wrapMode)
		{
			float length = end - start;
			float offset = v - start;
			switch (wrapMode)
			{
				case WrapMode.Loop:
					return start + offset - (float)System.Math.Floor(offset / length) * length;
				case WrapMode.PingPong:
					float m = offset - (float)System.Math.Floor(offset / (2 * length)) * 2 * length;
					return start + (m > length ? 2 * length - m : m);
				default:
					return System.Math.Max(start, System.Math.Min(v, end));
			}
		}
	}
}
