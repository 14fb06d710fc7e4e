using UnityEngine;

/// <summary>
/// A soldier's activation; statusN switches it off when the soldier dies.
/// </summary>
public class ActivationCodeHitDown : MonoBehaviour {
}
