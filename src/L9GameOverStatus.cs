/*
 * Each frame counts "Enemy"-tagged objects and messages the gameplay UI: "LevelFail" while enemies
 * remain and the player's PlayerHealth reports dead, "LevelUP" once none remain.
 */
using UnityEngine;
public class L9GameOverStatus : MonoBehaviour {
       public PlayerHealth _playerHealth;
       public GameObject Player;
       public int EnemiesCount;
    public GameObject _GamePlayUI;
	// Use this for initialization
	void Start ()
    {
        // Player must be assigned before Start runs, since the health component is read from it
        // here.
        _playerHealth = Player.GetComponent<PlayerHealth>();
	}
	
	// Update is called once per frame
	void Update ()
    {
       EnemiesCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
       if (EnemiesCount > 0 && _playerHealth.Dead)
           {
               _GamePlayUI.SendMessage("LevelFail", SendMessageOptions.DontRequireReceiver);

           }
       else if (EnemiesCount == 0)
       {
           _GamePlayUI.SendMessage("LevelUP", SendMessageOptions.DontRequireReceiver);
       }
	}
}
