/*
 * Decides the level outcome each frame from the count of "EnemyCar"-tagged objects and two flags.
 * IsReached is set when a collision comes from an object named "L4Car". LevelFail is set from
 * outside through Target.
 */
using UnityEngine;

public class L4Status : MonoBehaviour {

    public int EnemyCars;
    public GameObject EnemyCar;

    public bool IsReached;
    public bool IsDestroyed;
    public bool LevelFail;
    public GameplayUIController _GamePlayUI;
	// Use this for initialization
	void Start ()
    {
        _GamePlayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        EnemyCars = GameObject.FindGameObjectsWithTag("EnemyCar").Length;
        // Branch order decides the result. With no enemy cars and IsReached false, LevelUP is sent
        // even if LevelFail is set. LevelFail only takes effect while cars remain with IsReached
        // false, or with no cars and IsReached true.
        if (EnemyCars == 0 && IsReached == false)
        {
            _GamePlayUI.SendMessage("LevelUP",SendMessageOptions.DontRequireReceiver);
        }
        else if (EnemyCars > 0 && IsReached == true)
        {
            _GamePlayUI.SendMessage("LevelFail",SendMessageOptions.DontRequireReceiver);
        }
        else if (LevelFail)
        {
            _GamePlayUI.SendMessage("LevelFail", SendMessageOptions.DontRequireReceiver);
        }
	}

    void OnCollisionEnter(Collision other)
    {
        Debug.Log(other.gameObject.name);
        if (other.gameObject.name == "L4Car")
        {
            IsReached = true;
        }
    }
    public void Target()
    {
        LevelFail = true;
    }
}
