using UnityEngine;

/// <summary>
/// Game state shared by every script: the pause and stop flags freeze time, the soldiers take
/// playerHealth down, and each soldier's death adds to score.
/// </summary>
public class GamePlay : MonoBehaviour {
	public static bool isPause, gamestop;
	public static int playerHealth = 100, score;
}
