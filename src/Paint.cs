using UnityEngine;

/// <summary>
/// The paint tool's behaviour; TouchOnCollider enables it once the polish brush is done.
/// </summary>
public class Paint : MonoBehaviour {
}
