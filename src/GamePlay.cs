using UnityEngine;

/// <summary>
/// Game state shared by every script: the pause and stop flags freeze time, the soldiers take
/// playerHealth down, and each soldier's death adds to score.
/// </summary>
public class GamePlay : MonoBehaviour {
	public static bool isPause, gamestop;
	public static float playerHealth = 100;
	public static int score;
}
