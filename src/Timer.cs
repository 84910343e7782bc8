/*
 * Runs a Ready phase, a Go phase, then the timed round, labelling each in the text; start is true
 * only during the round, whose end loads the Score scene.
 */
using UnityEngine;

public class Timer : MonoBehaviour {
	private double timer;
	private int now;
	double readyTimer;
	double goTimer;
	bool Ready;
	bool Go;
	public static bool start;
	
	
	// Use this for initialization
	void Start(){
		Ready = true;
		Go = false;
		start = false;
		// Each phase ends when its truncated count now reaches 0, with under one second left, so
		// 61 gives about 60 seconds of play, Ready about 3 and Go about 1.
		timer = 61;
		readyTimer = 4;
		goTimer = 2; 
	}
	
	public AudioClip sound05;
	// Update is called once per frame
	void Update () {
		
		if (Ready) {
			if (readyTimer > 0) {
				Debug.Log ("Ready " + now);
				
				guiText.text = "Ready";
				readyTimer -= Time.deltaTime;
				now = (int)readyTimer;
			}
			
			if (now == 0) {
				Ready = false;
				Go = true;
				audio.PlayOneShot(sound05);
				start = false;
				now = 0;
			}
		}
		if (Go) {
			if (goTimer > 0) {
				
				guiText.text = "Go";
				goTimer -= Time.deltaTime;
				now = (int)goTimer;
				Debug.Log ("Go " + now);
			}
			
			if (now == 0) {
				Ready = false;
				Go = false;
				start = true;
				now = 0;
			}
		}
			
		if(start) {
			if (timer > 0) {
				
				Debug.Log (now);
				
				timer -= Time.deltaTime;
				
				now = (int)timer;
				guiText.text = ("Time:" + now);
			}
			
			if (now == 0) {
				Debug.Log ("End");
				start = false;
				Application.LoadLevel ("Score");
			}
		}
	}
}
