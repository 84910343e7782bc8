/*
 * Holds a static combo count that rises through AddCombo and drops to zero once no AddCombo call
 * arrives for 1.8 seconds of play.
 */
using UnityEngine;

public class Combo : MonoBehaviour {
	
	static float timer;
	double waitingTime = 1.8;
	static public int combo;
	
	
	public static bool flag_combo = true;

	// Use this for initialization
	void Start () {
		
	}
	
	static public void AddCombo(int addCombo) {
		combo += addCombo;
		// Restarts the gap that Update measures.
		timer = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if (Timer.start) {
			timer += Time.deltaTime;
			
			if (timer > waitingTime) {
				combo = 0;
			}
			
			guiText.text = combo.ToString ();
		}
		
		if (Timer.start == false) {
			guiText.text = combo.ToString ();
		}
	}
}
