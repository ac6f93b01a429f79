/*
 * Follows the spline on a time-driven parameter, the same way as SplineAnimator, and tints its
 * material by the spline's custom value at that parameter.
 */
using UnityEngine;
using SplineUtilities;

[RequireComponent(typeof(MeshRenderer))]
public class SplineAnimatorCustomValue : MonoBehaviour {

	public Spline spline;
	public WrapMode wrapMode = WrapMode.Loop;
	public float speed = 1.0f;
	public float offSet;
	public float passedTime = 0.0f;

	// Update is called once per frame
	void Update () {
		passedTime += Time.deltaTime * speed;
		float t = SplineUtils.WrapValue(passedTime + offSet, 0, 1, wrapMode);
		// The custom value is read at the same t as the pose, so the colour matches the current
		// point.
		float customValue = spline.GetCustomValueOnSpline(t);
		this.transform.position = spline.GetPositionOnSpline(t);
		this.transform.rotation = spline.GetOrientationOnSpline(t);
		// Linear blend from red to blue: 0 gives red, 1 gives blue, 0.5 gives (0.5, 0, 0.5); alpha
		// stays 1.
		this.GetComponent<Renderer>().material.color = Color.red * (1-customValue) + Color.blue * customValue; 
	}
}
