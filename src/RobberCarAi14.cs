using UnityEngine;
using SWS;

/// <summary>
/// Level 14's getaway helicopter. It waits until a robber reaches it (isreached), then flies off
/// along its spline and fails the level once.
/// </summary>
public class RobberCarAi14 : MonoBehaviour
{
    public bool isreached;
    public splineMove MoveScript;
    private bool flown;

    void Start()
    {
        MoveScript = GetComponent<splineMove>();
        MoveScript.Pause();
    }

    void Update()
    {
        if (isreached && !flown)
        {
            flown = true;
            MoveScript.Resume();
            GameObject.FindGameObjectWithTag("GameController").SendMessage("LevelFail", SendMessageOptions.DontRequireReceiver);
        }
    }
}
