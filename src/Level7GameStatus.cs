/*
 * Reveals agents in stages. Each time an object named "RollsRoyce" enters this trigger, a counter
 * advances and the matching agent is activated. On the third entry, this script also tells the
 * target-status object that enemies now exist and sends every active agent "RunToProtect".
 */
using UnityEngine;
public class Level7GameStatus : MonoBehaviour {
       public GameObject [] Agents;
    public GameObject RobberCar;
    private int index;
    public GameObject _TargetStutus;
       // Use this for initialization
       void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "RollsRoyce")
        {
            index ++;
            Debug.Log("Index value=="+index);
            // Counts of four and above fall to default and do nothing. Agents must hold at least
            // three entries for the third case to run.
            switch (index)
            {
                case 1:
                    Agents[0].SetActive(true);
                    break;
                case 2:
                    Agents[1].SetActive(true);
                    break;
                case 3:
                    Agents[2].SetActive(true);
                     _TargetStutus.SendMessage("EnemyCreateMethod",SendMessageOptions.DontRequireReceiver);
                    foreach(GameObject agent in Agents)
                    {
                        if(agent.activeInHierarchy)
                        {
                            agent.SendMessage("RunToProtect",SendMessageOptions.DontRequireReceiver);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
