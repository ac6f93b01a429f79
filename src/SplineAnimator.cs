/*
 * Each frame moves this object along the spline, using elapsed time scaled by speed, plus offSet,
 * as the position parameter.
 */
using UnityEngine;
using SplineUtilities;

public class SplineAnimator : MonoBehaviour {

	public Spline spline;
	public WrapMode wrapMode = WrapMode.Loop;
	public float speed = 1.0f;
	public float offSet;
	public float passedTime = 0.0f;

	// Update is called once per frame
	void Update () {
		// passedTime grows by speed per second, so at speed 0.5 it goes from 0 to 1 in two
		// seconds.
		passedTime += Time.deltaTime * speed;
		// WrapValue maps the sum into the 0 to 1 range according to wrapMode.
		float t = SplineUtils.WrapValue(passedTime + offSet, 0, 1, wrapMode);
		this.transform.position = spline.GetPositionOnSpline(t);
		this.transform.rotation = spline.GetOrientationOnSpline(t);
	}
}
