using UnityEngine;

public class Score : MonoBehaviour {
	
	static public int score;

	// Use this for initialization
	void Start () {
		
	}
	
	static public void AddScore(int addScore) {
			// Combo is read before ukezara calls AddCombo, so the first sort of a chain scores 10
			// * 0 = 0, the second 10 * 1.
			score += addScore * Combo.combo;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = score.ToString ();
	}
}
