/*
 * Animates a male civilian that uses CivilianHealth13. While calm it walks or idles based on the
 * spline speed. On Fire it runs at speed 5.5 and sets loopType to none. Once dead it plays death01
 * held on its last frame.
 */
using System;
using UnityEngine;

namespace SWS {
    public class civilianWalk13 : MonoBehaviour {
        public Boolean run;
        public GameplayUIController _GameplayUI;
        public splineMove _MoveScript;
        CivilianHealth13 _HealthScript;
		
        void Start () {
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController> ();
            _MoveScript = gameObject.GetComponent<splineMove> ();
            _HealthScript = gameObject.GetComponent<CivilianHealth13> ();
        }
		
        void Update () {
            
            if (_GameplayUI.Fire == false && _HealthScript.dead == false) {
                // A negative speed matches neither branch, leaving the current clip playing.
                if (_HealthScript.dead == false && _MoveScript.speed > 0) {
                    animation.Play ("maleWalk");
                } else if (_HealthScript.dead == false && _MoveScript.speed == 0) {
                    animation.Play ("maleIdle");
                }
            } else if (_GameplayUI.Fire == true && _HealthScript.dead == false) {
                _MoveScript.speed = 5.5F;
                _MoveScript.loopType = splineMove.LoopType.none;
                animation.Play ("maleRun");
            } else if (_HealthScript.dead == true) {
                animation.Play ("death01");
                animation ["death01"].wrapMode = WrapMode.ClampForever;
            }
        }
    }
}
