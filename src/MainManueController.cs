/*
 * Runs the main menu. Start wires the buttons to Myclick, shows the music toggle that matches the
 * "Music" pref and sets time running. Myclick matches the clicked object's name to open level
 * selection, open a store page, flip the music pref, show the exit window or call for a video ad.
 * Update handles Escape, plays or stops the menu music from the pref, and swaps the video buttons
 * depending on whether Unity Ads reports an ad ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
public class MainManueController : MonoBehaviour
{
	
	
	public GameObject PlayButton;
	public GameObject MoreGamesButton;
	public GameObject LevelSelectionPanel;
	public GameObject MainMenuePanel;
	public GameObject MusicOnButton;
	public GameObject MusicOffButton;
	/// <summary>
	/// Taken from UIRoot's AudioSource, not from this object's.
	/// </summary>
	private AudioSource MainMenuMusic;
	public GameObject ExitWindow;
	public GameObject ButtonPanel;
	public GameObject ExitButton;
	public GameObject UIRoot;
	
	public GameObject VedioReadyButton;
	public GameObject NoVedioReadyButton;
	
	void Start()
	{
	UIEventListener.Get(PlayButton).onClick+=Myclick;
	UIEventListener.Get(MoreGamesButton).onClick+=Myclick;
	UIEventListener.Get(MusicOnButton).onClick+=Myclick;
	UIEventListener.Get(MusicOffButton).onClick+=Myclick;
	
	MainMenuMusic = this.UIRoot.gameObject.GetComponent<AudioSource>();
	
	UIEventListener.Get(VedioReadyButton).onClick+=Myclick;
		// A pref of 0 shows the On button and 1 shows the Off button. Any other value leaves both
		// buttons as they are in the scene.
		if(PlayerPrefs.GetInt("Music")==0)
								{
									MusicOffButton.SetActive(false);
									MusicOnButton.SetActive(true);
		   								}
								
								else if(PlayerPrefs.GetInt("Music")==1)
								{
										MusicOffButton.SetActive(true);
									MusicOnButton.SetActive(false);
										}
	
	
	
		UIEventListener.Get(ExitButton).onClick+=Myclick;
		
		
	// The gameplay Home buttons load this scene with time still stopped. Without this reset the
	// Escape check in Update would never pass.
	Time.timeScale = 1f;
	
	}
	
	public void Myclick(GameObject btn)
	{
		
	 if(btn.gameObject.name==PlayButton.name)
		{
		
			MainMenuePanel.SetActive(false);
		LevelSelectionPanel.SetActive(true);
		AdsScript.AdsScriptIns._ADBannerShow();
		AdsScript.AdsScriptIns._ADInterstitialShow();	
		}
		
		
		
			else if(btn.gameObject.name==MoreGamesButton.name)
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Games+Studio");
		}
		
		
		
			else if(btn.gameObject.name==MusicOnButton.name)
		{
		MusicOnButton.SetActive(false);
		MusicOffButton.SetActive(true);
		// Writing 1 stops music on the next Update. GameplayUIController reads the same key.
		PlayerPrefs.SetInt("Music",1);
		}
		
		
		
			else if(btn.gameObject.name==MusicOffButton.name)
		{
		MusicOnButton.SetActive(true);
		MusicOffButton.SetActive(false);
		PlayerPrefs.SetInt("Music",0);
	
		}
		
		
		
			else if(btn.gameObject.name==ExitButton.name)
		{
	 		// Time stays stopped after this, so Escape is ignored in Update from then on.
	 		Time.timeScale = 0f;
			AdsScript.AdsScriptIns._ADInterstitialShow();	
		
			if(MainMenuePanel.activeInHierarchy)
			{
			
			ButtonPanel.SetActive(false);	
		
		
			ExitWindow.SetActive(true);
			}
			else 
			return;
	}
		
		
				else if(btn.gameObject.name==VedioReadyButton.name)
       {
		  	AdsScript.AdsScriptIns._ADUnityShow();	
	   }

	
	}
	
	void Update()
	{
		
		if(Input.GetKeyDown(KeyCode.Escape)&&Time.timeScale!=0f)
		{
		AdsScript.AdsScriptIns._ADInterstitialShow();	
		
		if(MainMenuePanel.activeInHierarchy)
		{
			Time.timeScale=0f;
			ButtonPanel.SetActive(false);	
		
		
			ExitWindow.SetActive(true);
		
		}
			else 
			return;
		
		}
		
		else
		
		if(PlayerPrefs.GetInt("Music")==0) 
		{
			if(!MainMenuMusic.isPlaying){MainMenuMusic.Play();}	
		}
		else if(PlayerPrefs.GetInt("Music")==1&&MainMenuMusic.isPlaying) 
		{
			if(MainMenuMusic.isPlaying){MainMenuMusic.Stop();}
	
		}
		
		// Runs every frame except when Escape's early return fires. Exactly one of the two video
		// buttons is shown.
		if(Advertisement.IsReady())
		{
			
			VedioReadyButton.SetActive(true);
			
			NoVedioReadyButton.SetActive(false);
		}
		
		else{
			VedioReadyButton.SetActive(false);
			
			NoVedioReadyButton.SetActive(true);
		}
		
	}
}
