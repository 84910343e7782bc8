using UnityEngine;

public class ScoreScene : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	public AudioClip sound04;
	// Update is called once per frame
	void Update () {
		if( Input.GetMouseButtonDown(0) ) {
			audio.PlayOneShot(sound04);
			// Statics outlive the scene load, so they are cleared here before the next round.
			Combo.combo = 0;
			Score.score = 0;
			randam.ballCount = 0;
			Application.LoadLevel("Title");
		}
	}
}
