/*
 * Keeps a civilian in a paused idle until Fire is set or MoveResume is called, then runs it along
 * its spline. It stops the civilian with idle at LastPoint. The dead flag comes from
 * CivilianHealthL8.
 */
using System;
using UnityEngine;

namespace SWS {
    public class civilianWalkL8 : MonoBehaviour {
        public Boolean run;
        public splineMove _MoveScript;
        CivilianHealthL8 _HealthScript;
        GameplayUIController _GameplayUI;
        public int LastPoint;
        
        void Start () {
            _MoveScript = gameObject.GetComponent<splineMove> ();
            _HealthScript = gameObject.GetComponent<CivilianHealthL8> ();
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController> ();
            _MoveScript.Pause ();
        }
        
        void Update () {
            if (_HealthScript.dead == false && _GameplayUI.Fire == false && run == false) {
                _MoveScript.Pause();
                animation.Play("idle");
            }else if(_GameplayUI.Fire == true || run == true){
                if (_HealthScript.dead == false && _MoveScript.currentPoint != LastPoint) {
                    _MoveScript.Resume();
                    animation.Play ("run");
                }
            }
            // This check runs after the run branch, so at LastPoint a Resume from the same frame
            // is undone and idle replaces run.
            if (_MoveScript.currentPoint == LastPoint) {
                _MoveScript.Pause();
                animation.Play("idle");
            }
            // This check runs last so the death clip overrides any idle or run set earlier in the
            // frame.
            if (_HealthScript.dead == true) {
                animation.Play ("death01");
                animation ["death01"].wrapMode = WrapMode.ClampForever;
            }
        }
        public void MoveResume () {
            run = true;
        }
    }
}
