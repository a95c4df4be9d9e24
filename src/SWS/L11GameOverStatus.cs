using UnityEngine;

namespace SWS
{
/// <summary>
/// Each frame counts "Enemy"-tagged objects and reports to the gameplay UI. "LevelFail" is sent
/// once, guarded by the LevelFail flag, when the Player's TerroristVehicle reports LevelFailed
/// while enemies remain. "LevelUP" is sent on every frame with no enemies left.
/// </summary>
public class L11GameOverStatus : MonoBehaviour {
       public TerroristVehicle TerroristVehicle_Status;
       public GameObject Player;
       public int EnemiesCount;
    public GameObject _GamePlayUI;
    public bool LevelFail;
	// Use this for initialization
	void Start ()
    {
        // Player must have a TerroristVehicle component, since Update reads its LevelFailed flag
        // every frame.
        TerroristVehicle_Status = Player.GetComponent<TerroristVehicle>();	
	}
	
	// Update is called once per frame
	void Update ()
    {
       EnemiesCount = GameObject.FindGameObjectsWithTag("Enemy").Length;
       if (EnemiesCount > 0 &&TerroristVehicle_Status.LevelFailed && LevelFail == false)
           {
              LevelFail = true;
              _GamePlayUI.SendMessage("LevelFail", SendMessageOptions.DontRequireReceiver);

           }
       if(EnemiesCount == 0)
       {
           _GamePlayUI.SendMessage("LevelUP", SendMessageOptions.DontRequireReceiver);
       }
	}
}
}
