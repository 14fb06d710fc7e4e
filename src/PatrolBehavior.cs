using UnityEngine;

/// <summary>
/// A soldier's patrol; statusN switches it off when the soldier dies.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
}
