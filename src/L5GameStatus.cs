/*
 * Messages the gameplay UI each frame. "LevelUP" is sent when no "Enemy"-tagged objects remain and
 * this object has not touched one. "LevelFail" is sent once it has collided with an enemy while
 * enemies remain.
 */
using UnityEngine;

public class L5GameStatus : MonoBehaviour 
{
    public GameplayUIController _GamePlayUI;
    public bool isreached;
    public int Enemies;
	// Use this for initialization
	void Start () 
    {
        _GamePlayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
	}
	
	void Update() 
    {
        Enemies = GameObject.FindGameObjectsWithTag("Enemy").Length;
        // With isreached true and zero enemies, neither message is sent.
        if (isreached == false && Enemies == 0)
        {
            _GamePlayUI.SendMessage("LevelUP",SendMessageOptions.DontRequireReceiver);
        }
        else if (isreached == true && Enemies > 0)
        {
            _GamePlayUI.SendMessage("LevelFail", SendMessageOptions.DontRequireReceiver);
        }
	}
    void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "Enemy")
        {
            isreached = true;
        }
    }
}
