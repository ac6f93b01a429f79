/*
 * Replaces the rigidbody's normal gravity with a pull toward the nearest point on the spline,
 * applied every physics step.
 */
using UnityEngine;

public class SplineGravitySimulator : MonoBehaviour {

	public Spline spline;
	public float gravityConstant = 9.81f;
	public int iterations = 5;

	void Start () {
		// Turned off so the spline pull is the only gravity-like force.
		GetComponent<Rigidbody>().useGravity = false;
	}

	void FixedUpdate () {
		
		if (GetComponent<Rigidbody>() == null || spline == null)
			return;

		Vector3 closestPointOnSpline = spline.GetPositionOnSpline(spline.GetClosestPointParam(GetComponent<Rigidbody>().position, iterations, 0, 1, 0.01f));
		Vector3 pointToSpline = closestPointOnSpline - GetComponent<Rigidbody>().position;
		// Dividing the offset by its length cubed leaves an inverse-square pull scaled by mass; at
		// 2 units with mass 1 the force is 9.81 / 4, about 2.45.
		Vector3 forceToApply = pointToSpline * Mathf.Pow(pointToSpline.magnitude, -3) * gravityConstant * GetComponent<Rigidbody>().mass;
		GetComponent<Rigidbody>().AddForce(forceToApply);
		
	}
}
