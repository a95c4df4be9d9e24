/*
 * Drives a quit-confirmation panel: Yes calls Application.Quit, and both Yes and No hide the exit
 * panel, reshow the button panel and set Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class ExitMain : MonoBehaviour {

    public GameObject YesButton;
    public GameObject NoButton;
    public GameObject ExitPanel;
    public GameObject ButtonPanel;

 
    void Start () {
        // Both buttons share one handler, which tells them apart by the clicked object.
        UIEventListener.Get(YesButton).onClick += myclick;
        UIEventListener.Get(NoButton).onClick += myclick;

    }
    public void myclick(GameObject btn)
    {
        // The match is by GameObject name, so the Yes branch is checked first.
        if (btn.gameObject.name == YesButton.name)
        {
            Application.Quit();
            ExitPanel.SetActive(false);
            ButtonPanel.SetActive(true);
            Time.timeScale = 1;
        }
        else if (btn.gameObject.name == NoButton.name)
        {
            ExitPanel.SetActive(false);
            ButtonPanel.SetActive(true);

            Time.timeScale = 1;
        }
    }
    // Update is called once per frame
    void Update () {
	
	}
}
