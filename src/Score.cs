using UnityEngine;

public class Score : MonoBehaviour {
	
	static public int score;

	// Use this for initialization
	void Start () {
		
	}
	
	static public void AddScore(int addScore) {
			score += addScore * Combo.combo;
	}
	
	// Update is called once per frame
	void Update () {
		guiText.text = score.ToString ();
	}
}
