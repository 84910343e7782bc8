/*
 * Every 0.5 seconds, while the shared ballCount is below five, instantiates one of the four
 * assigned prefabs, chosen at random, at the fixed point (-2, 14, 0).
 */
using UnityEngine;

public class randam : MonoBehaviour {
	GameObject ball;
	int kind; 
	double waitingTime = 0.5;
	float timer;
	
	public GameObject Kan;
	public GameObject Pet;
	public GameObject Moeru;
	public GameObject Pura;
	
    public static int ballCount = 0;
    /// <summary>
    /// Cap on items alive at once.
    /// </summary>
    int maxBallCount = 5;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// timer keeps growing while at the cap, so a spawn follows as soon as ballCount drops.
		timer += Time.deltaTime;
		
        // 出現数制限と時間による出現
        if (ballCount < maxBallCount && timer > waitingTime)
        {
            timer = 0.0f;
            // With int arguments Random.Range excludes its upper bound, so kind is 1 to 4 and
            // exactly one branch below runs.
            int kind = Random.Range(1, 5);
            
            // kan
            if (kind == 1)
            {
                ball = (GameObject)Instantiate(Kan, new Vector3(-2, 14, 0), new Quaternion(0, 0, 0, 0));
            }
            
            // pet
            if (kind == 2)
            {
                ball = (GameObject)Instantiate(Pet, new Vector3(-2, 14, 0), new Quaternion(0, 0, 0, 0));
            }
            
            // moeru
            if (kind == 3)
            {
                ball = (GameObject)Instantiate(Moeru, new Vector3(-2, 14, 0), new Quaternion(0, 0, 0, 0));
            }
            
            // pura
            if (kind == 4)
            {
                ball = (GameObject)Instantiate(Pura, new Vector3(-2, 14, 0), new Quaternion(0, 0, 0, 0));
            }
            // Counts live items; Destroy lowers it as it removes each one.
            ballCount++;
        }
	}
}
