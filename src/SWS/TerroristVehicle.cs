/*
 * Once this vehicle's splineMove reaches waypoint index 13, the level is flagged as failed and
 * CivilianBus's spline movement is paused.
 */
using UnityEngine;

namespace SWS
{
    public class TerroristVehicle : MonoBehaviour
    {
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameObject CivilianBus;
        public bool LevelFailed;
        // Use this for initialization
        void Start()
        {
            MoveScript = this.gameObject.GetComponent<splineMove>();
            AnimatorMoveScript = this.gameObject.GetComponent<MoveAnimator>();
        }

        // Update is called once per frame
        void Update()
        {
            // The check repeats every frame while the index stays 13.
            if (MoveScript.currentPoint == 13)
            {
                 LevelFailed = true;
                 CivilianBus.GetComponent<splineMove>().Pause();
                
            }
        }
    }
}
