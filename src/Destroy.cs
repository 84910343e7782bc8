using UnityEngine;

public class Destroy : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Removes any of the four waste kinds that reach this collider, whatever their position, and
	/// frees its slot for the next drop, whether it was sorted or fell off the tray.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if(col.gameObject.CompareTag("Kan")){
			Destroy(col.gameObject); 
			randam.ballCount--;
		}
		
		if(col.gameObject.CompareTag("Pet")){
			Destroy(col.gameObject); 
			randam.ballCount--;
		}
		
		if(col.gameObject.CompareTag("Moeru")){
			Destroy(col.gameObject); 
			randam.ballCount--;
		}
		
		if(col.gameObject.CompareTag("Pura")){
			Destroy(col.gameObject); 
			randam.ballCount--;
		}
	}
}
