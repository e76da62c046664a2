/*
 * A bare behaviour that holds one static flag shared across instances.
 */
using UnityEngine;

public class MaskCamera : MonoBehaviour {
	public static bool flag;
}
