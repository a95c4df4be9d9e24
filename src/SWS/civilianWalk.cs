/*
 * Picks the civilian's animation from the gameplay controller's Fire flag and the dead flag on
 * CivilianHealth. It plays walk while calm, runs at speed 2.5 once Fire is set, and plays the
 * clamped death01 clip once dead.
 */
using System;
using UnityEngine;

namespace SWS {
    public class civilianWalk : MonoBehaviour {
        public Boolean run;
        public GameplayUIController _GameplayUI;
        public splineMove _MoveScript;
        CivilianHealth _HealthScript;

        void Start () {
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController> ();
            _MoveScript = gameObject.GetComponent<splineMove> ();
            _HealthScript = gameObject.GetComponent<CivilianHealth> ();
        }

        void Update () {

            if (_GameplayUI.Fire == false && _HealthScript.dead == false) {
                animation.Play ("walk");
            } else if (_GameplayUI.Fire == true && _HealthScript.dead == false) {
                // Speed is written every frame while fleeing, so any other change to it is
                // overwritten.
                _MoveScript.speed = 2.5F;
                animation.Play ("run");
            } else if (_HealthScript.dead == true) {
                animation.Play ("death01");
                animation ["death01"].wrapMode = WrapMode.ClampForever;
            }
        }
    }
}
