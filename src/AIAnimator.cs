using UnityEngine;

/// <summary>
/// An opponent follows the track spline by time, as SplineAnimator does.
/// </summary>
public class AIAnimator : SplineAnimator {
	
}
