/*
 * Moves this object along a spline over time, placing and turning it at separately offset points
 * that are wrapped into the 0 to 1 range.
 */
using UnityEngine;

public class MenuPlyer_spline : MonoBehaviour {
	
	public Spline spline;
	public float offSet;
	public float rotationOffset;
	public float passedTime=0;
	public float speed = 1f;
	public WrapMode wrapMode = WrapMode.Once;
	
	void FixedUpdate (){
		passedTime += (Time.smoothDeltaTime * speed);
		float effectiveTime = SplineUtilities.SplineUtils.WrapValue(passedTime+offSet, 0.0f, 1.0f, wrapMode);
		// Rotation is set first so the transform.right used below already matches the new
		// orientation; the object then sits half the spline's custom value to the left of the
		// curve.
		transform.rotation = spline.GetOrientationOnSpline(SplineUtilities.SplineUtils.WrapValue(passedTime+rotationOffset, 0.0f, 1.0f, wrapMode));
		transform.position = spline.GetPositionOnSpline(effectiveTime) - (transform.right*spline.GetCustomValueOnSpline(effectiveTime)*0.5f);
	}
}
