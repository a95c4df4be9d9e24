/*
 * Asks the ad controller to show ads at start, then begins one asynchronous load of build index 2
 * on the first frame.
 */
using UnityEngine;

public class loadinScene : MonoBehaviour
{
    AsyncOperation AsyOp;
    public GameObject OurAddController;
    public bool loading;
    void Start()
    {
        OurAddController.SendMessage("_ADBannerShow", SendMessageOptions.DontRequireReceiver);
        OurAddController.SendMessage("_ADInterstitialShow", SendMessageOptions.DontRequireReceiver);
    }

    public void Loadlevel()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (!loading)
        {
            // Set before loading begins, so later frames skip this block.
            loading = true;
            AsyOp = Application.LoadLevelAsync(2);
        }
    }
}
