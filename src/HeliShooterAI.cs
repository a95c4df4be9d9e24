using UnityEngine;

public class HeliShooterAI : MonoBehaviour {

    public GameObject Player;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Turns to face Player every frame, so Player must be assigned before the first Update.
        transform.LookAt(Player.transform);
	}
}
