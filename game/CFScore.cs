using UnityEngine;

/// <summary>
/// Keeps the score that ScoreScript hands it every frame.
/// </summary>
public class CFScore : MonoBehaviour {
	public int score;

	public void SetScore (int newScore) {
		score = newScore;
	}
}
