using UnityEngine;
namespace SWS
{
    /// <summary>
    /// Only turns to face PlayerTarget every frame. Nothing here moves or shoots.
    /// </summary>
    public class CivilianAttackerL11 : MonoBehaviour
    {

        public GameObject PlayerTarget;
        public Animation EnemyAnimation;
        // Use this for initialization
        void Start()
        {
            EnemyAnimation = gameObject.GetComponent<Animation>();
        }

        // Update is called once per frame
        void Update()
        {
            transform.LookAt(PlayerTarget.transform);
        }
    }
}
