/*
 * During the round, sorts the item touching this tray by arrow key: a collision flags which of the
 * four kinds is present, the matching key moves that item to a fixed position, adds one combo and
 * scores ten times the new combo, and any other arrow plays the miss sound and clears the combo.
 * For example, combo 2 becomes 3 and the score rises by 30.
 */
using UnityEngine;
using System.Threading;

public class ukezara : MonoBehaviour {

	/// <summary>
	/// Set on contact with an item of that kind; cleared once it is sorted or no longer found.
	/// </summary>
	bool flag_Kan;
	bool flag_Pet; 
	bool flag_Moeru;
	bool flag_Pura;
	
	GameObject Kan1;
	GameObject Pet1;
	GameObject Moeru1;
	GameObject Pura1;

	
	// Use this for initialization
	void Start () {
		Kan1 = GameObject.Find("Kan1(Clone)");
		Pet1 = GameObject.Find("Pet1(Clone)");
		Moeru1 = GameObject.Find("Moeru1(Clone)");
		Pura1 = GameObject.Find("Pura1(Clone)");
	}
	
	void OnCollisionEnter(Collision col){
		// Matched by clone name, which Instantiate forms by appending (Clone) to the source
		// object's name.
		if(col.gameObject.name == "Kan1(Clone)"){
			Debug.Log("hit Kan");
			flag_Kan = true;
		}
		
		if(col.gameObject.name == "Pet1(Clone)"){
			Debug.Log("hit Pet");
			flag_Pet = true;
		}
		
		if(col.gameObject.name == "Moeru1(Clone)"){
			Debug.Log("hit Moeru");
			flag_Moeru = true;
		}
		
		if(col.gameObject.name == "Pura1(Clone)"){
			Debug.Log("hit Pura");
			flag_Pura = true;
		}

	}

	public AudioClip sound01;
	public AudioClip sound02;
		
	// Update is called once per frame
	void Update () {
		
		
		// Looked up every frame because items are spawned and destroyed throughout play.
		Kan1 = GameObject.Find("Kan1(Clone)");
		Pet1 = GameObject.Find("Pet1(Clone)");
		Moeru1 = GameObject.Find("Moeru1(Clone)");
		Pura1 = GameObject.Find("Pura1(Clone)");
		// An item that fell off the tray unsorted is gone, so its kind no longer holds the tray.
		if (Kan1 == null) flag_Kan = false;
		if (Pet1 == null) flag_Pet = false;
		if (Moeru1 == null) flag_Moeru = false;
		if (Pura1 == null) flag_Pura = false;
		
		if (Timer.start) {
			
			Vector3 ukezaraLocalPosition = transform.localPosition;
			
			// Right sorts Kan, Up sorts Pet, Down sorts Moeru and Left sorts Pura; the else-if
			// chain lets one key act per frame.
			if(flag_Kan){
				if (Input.GetKeyDown (KeyCode.RightArrow)) {
					
					audio.PlayOneShot(sound02);
					Kan1.transform.localPosition = new Vector3(2.199074f,0,-5);
					// Clearing the flag makes this item score only once.
					flag_Kan = false;
					Combo.AddCombo(1);
					Score.AddScore(10);
				}
				else if (Input.GetKeyDown (KeyCode.UpArrow)) {
					audio.PlayOneShot(sound01);
					// A miss keeps the flag, so the item can still be sorted afterwards.
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.DownArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.LeftArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
			}
			
			else if(flag_Pet){
				// Reached only when no Kan is flagged, so a flagged Kan is handled before any
				// other kind.
				if (Input.GetKeyDown (KeyCode.UpArrow)) {
					audio.PlayOneShot(sound02);
					Pet1.transform.localPosition = new Vector3(-0.5289469f,0,-5);
					flag_Pet = false;
					Combo.AddCombo(1);
					Score.AddScore(10);
				}
				else if (Input.GetKeyDown (KeyCode.RightArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.DownArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.LeftArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
			}
			else if(flag_Moeru){
				if (Input.GetKeyDown (KeyCode.DownArrow)) {
					audio.PlayOneShot(sound02);
					Moeru1.transform.localPosition = new Vector3(-3.175197f,0,-5);
					flag_Moeru = false;
					Combo.AddCombo(1);
					Score.AddScore(10);
				}
				else if (Input.GetKeyDown (KeyCode.UpArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.RightArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.LeftArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
			}
			else if(flag_Pura){
				if (Input.GetKeyDown (KeyCode.LeftArrow)) {
					audio.PlayOneShot(sound02);
					Pura1.transform.localPosition = new Vector3(-5.816301f,0,-5);
					flag_Pura = false;
					Combo.AddCombo(1);
					Score.AddScore(10);
				}
				else if (Input.GetKeyDown (KeyCode.UpArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.DownArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
				else if (Input.GetKeyDown (KeyCode.RightArrow)) {
					audio.PlayOneShot(sound01);
					Combo.combo = 0;
				}
			}
			// Writes back the position read at the top of this block.
			transform.localPosition = ukezaraLocalPosition;
		}
	}
}
