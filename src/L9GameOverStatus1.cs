/*
 * Each frame counts "Enemy"-tagged objects and messages the gameplay UI "LevelUP" when none are
 * left; this script sends no failure message.
 */
using UnityEngine;
public class L9GameOverStatus1 : MonoBehaviour {
       public PlayerHealth _playerHealth;
       public GameObject Player;
       public int EnemiesCount;
       public GameObject _GamePlayUI;
	// Use this for initialization
	void Start ()
    {
        _playerHealth = Player.GetComponent<PlayerHealth>();
	}
	
	// Update is called once per frame
	void Update ()
    {
       EnemiesCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
       // The message repeats every frame while the count stays zero.
       if (EnemiesCount == 0)
       {
           _GamePlayUI.SendMessage("LevelUP", SendMessageOptions.DontRequireReceiver);
       }
	}
}
