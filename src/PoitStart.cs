using UnityEngine;

public class PoitStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	public AudioClip sound03;
	// Update is called once per frame
	void Update () {
		if( Input.GetMouseButtonDown(0) ) {
			audio.PlayOneShot(sound03);
			Application.LoadLevel("siwake");
		}
	}
}
