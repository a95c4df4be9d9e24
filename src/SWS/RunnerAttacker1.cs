/*
 * Runner that waits with movement paused, playing Talk or Idle depending on whether it is named
 * Runner Attacker1 or Runner Attacker2. It starts running once its countdown reaches zero or Fire
 * is set. Each frame it also sends LevelUP to the gameplay controller when no Enemy-tagged objects
 * remain and reached is false.
 */
using System;
using UnityEngine;

namespace SWS {
	public class RunnerAttacker1 : MonoBehaviour {

        public GameObject Target;
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public Boolean run;
        private bool reached;
       
        public int Enemies;
        Animation _animation;
        public float timetorun = 18f;
	
        void Start () {
            // Start overwrites the inspector value, so the countdown is 5 seconds at time scale 1,
            // for example about 300 frames at 60 frames per second.
            timetorun = 5f;
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController> ();
            MoveScript = gameObject.GetComponent<splineMove> ();
            MoveScript.Pause ();
            AnimatorMoveScript = gameObject.GetComponent<MoveAnimator> ();
            _animation = gameObject.GetComponent<Animation> ();
        }
	
        void Update () {

            Enemies = GameObject.FindGameObjectsWithTag ("Enemy").Length;
            if (Enemies == 0 && reached == false) {
                _GameplayUI.SendMessage ("LevelUP", SendMessageOptions.DontRequireReceiver);
            }
            if (Enemies > 0 && reached == true) {
                _GameplayUI.SendMessage ("LevelFail", SendMessageOptions.DontRequireReceiver);
            }
            // Only time scale exactly 1 advances the countdown; a paused or slowed game returns
            // here and leaves the current animation unchanged.
            if (Time.timeScale == 1) {
                timetorun -= Time.deltaTime;
                if (timetorun <= 0) {
                    timetorun = 0;
                    run = true;
                }
            } else if (Time.timeScale < 1) {
                return;
            }

            if (_GameplayUI.Fire == false && run == false) {
                if (gameObject.name == "Runner Attacker1") {
                    _animation.Play ("Talk");
                } else if (gameObject.name == "Runner Attacker2") {
                    _animation.Play ("Idle");
                }
            } else if (run == true || _GameplayUI.Fire == true) {
                if (Time.timeScale > 0) {
                    _animation.Play ("Run_Rifle");
                    MoveScript.Resume ();
                }
            }
        }
	}
}
