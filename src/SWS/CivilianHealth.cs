/*
 * Tracks whether this civilian has been killed and reports the level result to UIController. Each
 * frame it counts Enemy-tagged objects. One second later it sends LevelUP if the civilian is alive
 * and none remain, or LevelFail if the civilian is dead while any remain. Die is the entry point
 * other code calls to kill the civilian.
 */
using System;
using UnityEngine;

namespace SWS {
    public class CivilianHealth : MonoBehaviour {

        public GameObject UIController;
        public splineMove _MoveScript;
        public Boolean dead;
        public int Enemies;

        void Start () {
            _MoveScript = gameObject.GetComponent<splineMove>(); 
        }
	
        void Update () {

            if (gameObject.name != "FemaleCivilian01") {
                // For any object not named FemaleCivilian01, the male clips are set to hold their
                // last frame, so the death pose stays after the clip ends.
                animation["maleCrouch"].wrapMode = WrapMode.ClampForever;
                animation["maleDeath01"].wrapMode = WrapMode.ClampForever;
            }

            Enemies = GameObject.FindGameObjectsWithTag ("Enemy").Length;

            if (dead == false && Enemies == 0) {
                // Invoke is called on each frame the condition holds, so one delayed LevelUP is
                // scheduled for each such frame.
                Invoke("LevelUP", 1);
            } else if (dead == true && Enemies >= 1) {
                Invoke ("LevelFaile", 1);
            }
        }

        /// <summary>
        /// Only the female branch pauses the spline mover, and it skips that step when Start found
        /// no splineMove.
        /// </summary>
        public void Die () {
            dead = true;
            if (gameObject.name == "FemaleCivilian01") {
                animation.Play ("death01");
                animation["death01"].wrapMode = WrapMode.ClampForever;
                if (_MoveScript == null) {
                    return;
                }
                _MoveScript.Pause ();
            } else {
                animation.Play ("maleDeath01");
                animation["maleDeath01"].wrapMode = WrapMode.ClampForever;
            }
        }

        void LevelUP () {
            UIController.SendMessage ("LevelUP", SendMessageOptions.DontRequireReceiver);
        }

        void LevelFaile () {
            UIController.SendMessage ("LevelFail", SendMessageOptions.DontRequireReceiver);
        }
    }
}
