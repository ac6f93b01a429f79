/*
 * Holds one public static flag, activewait, which starts false.
 */
using UnityEngine;

public class ActiveObjects : MonoBehaviour {

	public static bool activewait;
}
