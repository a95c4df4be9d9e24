using UnityEngine;

/// <summary>
/// Reports the level outcome to the gameplay UI only after EnemyCreateMethod has been called, which
/// Level7GameStatus sends by message on its third "RollsRoyce" trigger. Until then enemy counts are
/// ignored, so a scene with no enemies yet cannot win the level.
/// </summary>
public class L7GameOverStatus : MonoBehaviour {
    // Use this for initialization
    public GameplayUIController _GamePlayUI;
    public bool isreached;
    public int Enemies;
    public int Civilian;
    public bool EnemyCreated;
    void Start () 
      {
       _GamePlayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
      }
    // Update is called once per frame
    void Update () {
	  Enemies=GameObject.FindGameObjectsWithTag("Enemy").Length;
      if (EnemyCreated)
      {
          if (isreached == false && Enemies == 0)
          {
              _GamePlayUI.SendMessage("LevelUP", SendMessageOptions.DontRequireReceiver);
          }
          else if (isreached == true && Enemies > 0)
          {
              _GamePlayUI.SendMessage("LevelFail", SendMessageOptions.DontRequireReceiver);
          }
      }
	}
    void OnCollisionEnter(Collision other)
    {
      
        // A collision with either an enemy or a civilian counts as reached, which turns any frame
        // with remaining enemies into LevelFail.
        if (other.gameObject.tag == "Enemy" || other.gameObject.tag == "Civilian")
        {
            isreached = true;
        }
    }

    public void EnemyCreateMethod()
    {
        EnemyCreated = true;
    }
}
