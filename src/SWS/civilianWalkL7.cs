/*
 * Keeps a civilian idle with movement paused until RunToProtect is called. Three seconds later
 * ReadyRun sets run, and Update resumes the spline and plays Run_Rifle. Dead state comes from
 * CivilianHealthL7, and it pauses movement and plays the Death clip.
 */
using System;
using UnityEngine;

namespace SWS {
    public class civilianWalkL7 : MonoBehaviour {
        public Boolean run;
        public GameplayUIController _GameplayUI;
        public splineMove _MoveScript;
        public MoveAnimator _AnimatorScript;
        CivilianHealthL7 _HealthScript;
        
        void Start () {
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController> ();
            _MoveScript = gameObject.GetComponent<splineMove> ();
            _HealthScript = gameObject.GetComponent<CivilianHealthL7> ();
            _AnimatorScript = gameObject.GetComponent<MoveAnimator> ();
            _MoveScript.Pause ();
        }
        
        void Update () {
            if (_GameplayUI.Fire == false && run == false && _HealthScript.dead == false) {
                animation.Play ("Idle");
            } else if (run == true && Time.timeScale > 0 && _HealthScript.dead == false) {
                animation.Play ("Run_Rifle");
                _MoveScript.Resume ();
            } else if (_HealthScript.dead == true) {
                animation.Play ("Death");
                _MoveScript.Pause (); 
            }
        }	
        public void RunToProtect () {
            Invoke ("ReadyRun", 3f);
        }
        public void ReadyRun () {
            run = true;
            Debug.Log ("ReadyRun");
        }
    }
}
