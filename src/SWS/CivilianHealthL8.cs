/*
 * Holds the dead flag read by civilianWalkL8 and refreshes a count of Enemy-tagged objects each
 * frame. Die sets the flag and plays a death clip chosen by object name: death01 for
 * FemaleCivilian01, maleDeath01 otherwise.
 */
using System;
using UnityEngine;

namespace SWS {
    public class CivilianHealthL8 : MonoBehaviour {
        
        public GameObject UIController;
        public splineMove _MoveScript;
        public Boolean dead;
        public int Enemies;
        
        void Start () {
            _MoveScript = gameObject.GetComponent<splineMove>(); 
        }
        
        void Update () {

            Enemies = GameObject.FindGameObjectsWithTag ("Enemy").Length;
        }
        
        public void Die () {
            dead = true;
            if (gameObject.name == "FemaleCivilian01") {
                animation.Play ("death01");
                animation["death01"].wrapMode = WrapMode.ClampForever;
                // The female path pauses movement only when a splineMove component was found in
                // Start.
                if (_MoveScript == null) {
                    return;
                }
                _MoveScript.Pause ();
            } else {
                animation.Play ("maleDeath01");
                animation["maleDeath01"].wrapMode = WrapMode.ClampForever;
            }
        }
    }
}
