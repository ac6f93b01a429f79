/*
 * Each frame finds the spline parameter nearest the target, shifts it by offset, wraps it into 0
 * to 1 with wMode, and moves and turns this object to that point.
 */
using UnityEngine;
using SplineUtilities;

public class SplineAnimatorClosestPoint : MonoBehaviour {

	public Spline spline;
	public Transform target;
	public WrapMode wMode = WrapMode.Loop;
	public int iterations = 5;
	public float diff = 0.5f;
	public float offset;

	void Update () {
		// With no target or spline, the object keeps its last pose.
		if (target == null || spline == null)
			return;

		float t = SplineUtils.WrapValue(spline.GetClosestPointParam(target.position, iterations, 0, 1, 0.01f) + offset, 0, 1, wMode);
		transform.position = spline.GetPositionOnSpline(t);
		transform.rotation = spline.GetOrientationOnSpline (t);
	}
}
