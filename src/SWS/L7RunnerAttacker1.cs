/*
 * Keeps a runner talking in place with movement paused until the gameplay controller reports Fire,
 * or until three seconds after RunToProtect is called. It then plays Run_Rifle and resumes the
 * spline path, but only while time is not stopped.
 */
using System;
using UnityEngine;

namespace SWS {
    public class L7RunnerAttacker1 : MonoBehaviour {

        public GameObject Target; 
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public Boolean run;
        public int Enemies;

        Animation _animation;
	
        void Start () {
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController> ();
            MoveScript = gameObject.GetComponent<splineMove> ();
            MoveScript.Pause ();
            AnimatorMoveScript = gameObject.GetComponent<MoveAnimator> ();
            _animation = gameObject.GetComponent<Animation> ();
        }
        void Update () {

            if (_GameplayUI.Fire == false && run == false) {
                _animation.Play ("Talk");
            } else if (run == true || _GameplayUI.Fire == true) {
                if (Time.timeScale > 0) {
                    _animation.Play ("Run_Rifle");
                    MoveScript.Resume ();
                }
            }
        }

        public void RunToProtect () {
            // ReadyRun is invoked by its name as a string, so renaming the method would stop the
            // delayed start without any compile error.
            Invoke ("ReadyRun", 3f);
        }
        public void ReadyRun () {
            run = true;
        }
    }
}
