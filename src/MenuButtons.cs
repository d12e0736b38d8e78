/*
 * Drives one GUI texture button whose role is chosen by the boolean flags set in the Inspector; on
 * each frame Update checks every enabled role against the mouse state and a hit test on this
 * texture. The roles load scenes, open store pages, pause and resume, flip the shared music, sound
 * and auto-fire statics, or swap between DefaultTexture and ClickTexture to show state. Awake
 * captures the default texture and the music object. Start then initializes the ad services and
 * restores toggle textures from the statics. togglePause and ChangeOpacity are helpers shared by
 * the scene-changing roles.
 */
using UnityEngine;
using Heyzap;
using UnityEngine.Advertisements;
public class MenuButtons : MonoBehaviour {
	/// <summary>
	/// Limits the pause role to one ad per instance; it is cleared only when an ad is actually
	/// shown.
	/// </summary>
	bool OnlyOnce = true;
	public GameObject ForTesting;
	public bool PlayButton;
	public bool RetryButton;
	public bool CloseButton;
	public bool PauseUnpauseButton;
	public bool MusicOnOffButton;
	public bool MenuMusicOnOffButton;
	public bool SoundOnOfButton;
	public bool BackToMenuButton;
	public bool MenuSettingButton;
	public bool AutoTargetButton;
	public bool NextLevelButton;
	public bool ResumeButton;
	public bool PauseBackToMenu;
	public bool RateUsButton;
	public bool RestartButton;
	public bool MoreGamesButton;
	public bool GameLinkButton;
	public bool SteeringAndButtonButton;
	public bool GoatGame_AD;
	public bool DogGame_AD;
	public Texture ClickTexture;
	/// <summary>
	/// These statics outlive scene loads, so the music, sound and auto-fire choices made on one
	/// screen carry into the next within the session; this class does not save them to PlayerPrefs.
	/// </summary>
	public static bool Music1 = true,Sound = true,AutoFireFunctionality = true;


	/// <summary>
	/// paused changes only through togglePause, in the restart and pause-to-menu roles, and starts
	/// false on each instance.
	/// </summary>
	bool paused = false;
	/// <summary>
	/// Holds the texture assigned in the editor, read in Awake; the toggle roles compare against it
	/// to tell their current state, so ClickTexture must be a different texture.
	/// </summary>
	Texture DefaultTexture;
	bool Music=false;
	GameObject MusicObj;
	/// <summary>
	/// Set by a pause button's Awake; when several such buttons wake, the last one is kept.
	/// </summary>
	public static GameObject PauseChangeTextureResumeButtonPressed;
	public GameObject PauseMenu;
	public GameObject Loading;
	/// <summary>
	/// Objects that the pause role turns off and the resume role turns back on.
	/// </summary>
	public GameObject[] GameObject_Pause_Resume;
	public GameObject Resume_Pause_Button;
	public static Texture PauseTexture;
 


	// Use this for initialization
	void Awake () {
		 		 

		// The test object and the loading screen start hidden; either reference may be left empty.
		if(ForTesting!=null){
		ForTesting.gameObject.SetActive(false);
		}
		
		if(Loading!=null){
			Loading.SetActive(false);
			
		}
 


 
		// Find returns null when the scene has no object named "Music", and every music call in
		// this class is guarded for that case.
		MusicObj = GameObject.Find("Music");
		 
		DefaultTexture  =  gameObject.GetComponent<GUITexture>().texture;
		
		if(MusicObj!=null)
			{
				// When Music1 is true, playback restarts on each scene load; when false, the music
				// stays stopped and the menu music button shows its pressed texture.
				if(Music1){
					MusicObj.GetComponent<AudioSource>().Play();
				}else{
					if(MenuMusicOnOffButton) gameObject.GetComponent<GUITexture>().texture = ClickTexture;
						MusicObj.GetComponent<AudioSource>().Stop();	
				}
		}

		// Only a pause button hides the pause menu at start and publishes itself and its texture
		// through the statics.
		if(PauseUnpauseButton){
		if(PauseMenu != null)
			{
			PauseMenu.gameObject.SetActive(false);
			PauseChangeTextureResumeButtonPressed = gameObject;
			PauseTexture = gameObject.GetComponent<GUITexture>().texture;
	
			}
		}
 		
 				}
	void Start () {
	 
		// Every instance initializes Unity Ads and Heyzap and requests a video and an
		// interstitial, whatever its role.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID" ,false);
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.fetch ();
		HZInterstitialAd.fetch ();
		 
		// Toggle textures are restored from the statics so each button shows the remembered state:
		// the pressed texture means music or sound off, but for auto-target it means auto-fire on.
		if(MenuMusicOnOffButton){
		if( Music1 == true){
				gameObject.GetComponent<GUITexture>().texture = DefaultTexture;

		}else{

				gameObject.GetComponent<GUITexture>().texture = ClickTexture;

		}
		}
				if(SoundOnOfButton)
					{
							if( Sound == true){
								gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
										
							}else{
								gameObject.GetComponent<GUITexture>().texture = ClickTexture;
									
							}
					}
		if(AutoTargetButton){
					if( AutoFireFunctionality == false){
						gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
									
					}else{
						gameObject.GetComponent<GUITexture>().texture = ClickTexture;
									
					}
		}

		 


	}
	
	// Update is called once per frame
	void Update () {

 	 	 
		// Retry, restart, play and close use GetMouseButton, so they fire on any held frame over
		// the button, not only on release.
		if(RetryButton){
			
		if(Input.GetMouseButton(0)){
			
				
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
 				
				 	// Time scale is reset before loading because the pause role leaves it at 0;
				 	// the scene to reload comes from the RestartLevelName pref.
				 	Time.timeScale = 1;
					if(Loading!=null)
							{
						Loading.SetActive(true);}
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
 					Application.LoadLevel(PlayerPrefs.GetString("RestartLevelName"));
				}
			}
			}

		// On release the texture flips between DefaultTexture and ClickTexture; no other state
		// changes here.
		if(SteeringAndButtonButton){
			
				if(Input.GetMouseButtonUp(0)){
					 			
					if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
						if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture){
								gameObject.GetComponent<GUITexture>().texture = ClickTexture;
								}else{
									gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
									}
						 			}
					
							}
		}

		 

	 
		if(GameLinkButton){
			
			if(Input.GetMouseButtonUp(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					 // The object's name decides which of the two store pages opens.
					 if (gameObject.name == "Tank Assassin") {
									Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tank.assassin");
								} else {
									Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.tank.game");
								}
					 			}
				
			}
		}
		if(RestartButton){
			
			if(Input.GetMouseButton(0)){
				
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
				print("INS");
				if(Loading!=null)
						{
					Loading.SetActive(true);}
				ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
				// togglePause sets time scale to 0 and stops the music when time is running, or
				// sets it to 1 and restarts the music when stopped; the scale is then forced to 1
				// either way before the current scene reloads.
				paused = togglePause();
				Time.timeScale = 1;
 
				if(MusicObj!=null){
 							GetComponent<AudioSource>();
				}Application.LoadLevel(Application.loadedLevelName);
					 			}
				
			}
			}



		if(PlayButton){
			
			if(Input.GetMouseButton(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					// Sets the Menu pref to 1 before loading level selection; the close and
					// back-to-menu roles set it to 0.
					PlayerPrefs.SetInt("Menu",1);
					print("PlayerPrefsValue: " + PlayerPrefs.GetInt("Menu"));
					if(Loading!=null)
							{
						Loading.SetActive(true);}
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
					PlayerPrefs.SetInt("Menu",1);
					Application.LoadLevel("SelectLevel");
					 			}
				
			}
			}
		
		
		if(CloseButton){
			
			if(Input.GetMouseButton(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
					PlayerPrefs.SetInt("Menu",0);
					Application.Quit();
					 			}
				
			}
			}
		
		if(RateUsButton){
					
					if(Input.GetMouseButtonUp(0)){
						
						
						if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
							ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
					
								Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.jeep.adventure");
							 			}
						
					}
					}

					if(GoatGame_AD){
					
					if(Input.GetMouseButtonUp(0)){
						
						
						if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
							ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
							
					
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.goat.rampage");
							 			}
						
					}
					}
					if(DogGame_AD){
					
					if(Input.GetMouseButtonUp(0)){
						
						
						if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
						ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
							
						
							Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.police.dog.chase");
							
							 			}
						
					}
					}
		
		// Resume also fires when ChangeControl.ResumeButton is set, so it can run without a click;
		// both branches clear that flag so it acts once.
		if(ResumeButton && ((Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)) || ChangeControl.ResumeButton)){
				// Both branches end the same way: time resumes, the pause menu hides, and the
				// resume/pause button and the listed objects are shown again.
				RCCCarControllerV2.RunSound = true;
				Time.timeScale = 1;
				 if(!paused){
				 	 	Time.timeScale = 1;
						PauseMenu.SetActive(false);
						Resume_Pause_Button.SetActive(true);
					 	for(int i=0 ; i<GameObject_Pause_Resume.Length ; i++){
						GameObject_Pause_Resume[i].SetActive(true);}
					 ChangeControl.ResumeButton = false;
					}else{
						 Resume_Pause_Button.SetActive(true);
						for(int i=0 ; i<GameObject_Pause_Resume.Length ; i++){
							GameObject_Pause_Resume[i].SetActive(true);
						}
					 Time.timeScale = 1;
					PauseMenu.SetActive(false);
					 ChangeControl.ResumeButton = false;}
				}
		 	
		// A press flips the texture and sets Music1 to match, with ClickTexture meaning music off;
		// playback is not started or stopped here, and Awake applies Music1 on the next scene
		// load.
		if(MenuMusicOnOffButton){
 				if(Input.GetMouseButtonUp(0)){						
					if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					 		if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
								{
							 		gameObject.GetComponent<GUITexture>().texture = ClickTexture;
								     Music1 = false;
								}else  
								{
									gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
								 	Music1 = true;
								 

								}
							 			}
						
				}
			}

		// The sound toggle works the same way on the static Sound flag, which this class only
		// stores.
		if(SoundOnOfButton){
 				if(Input.GetMouseButtonUp(0)){						
					if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					 if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture){
								gameObject.GetComponent<GUITexture>().texture = ClickTexture;
									Sound = false;
								 
							}else{
									gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
									Sound = true;
								 
								}
							 			}
						
				}
			}
		if(BackToMenuButton){
			
			if(Input.GetMouseButtonUp(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					if(Loading!=null)
							{
						Loading.SetActive(true);}
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
					// Clears the Menu pref and loads the loading scene; the pause-menu variant
					// below first runs togglePause, which restores time scale 1 and restarts the
					// music when time was stopped.
					PlayerPrefs.SetInt("Menu",0);
					Application.LoadLevel("Loading");
					 			}
				
			}
			}
		
		if(PauseBackToMenu){
			
			if(Input.GetMouseButtonUp(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
				 		paused = togglePause();
					Application.LoadLevel("Loading");
					 			}
				
			}
			}
			
		if(MenuSettingButton){
			
			if(Input.GetMouseButtonUp(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
					
					Application.LoadLevel("MenuSetting");
					 			}
				
			}
			}
			
						
		if(MoreGamesButton){
			
			if(Input.GetMouseButtonUp(0)){
				
				
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
					ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
									Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");				
					 			}
				
			}
			}
		
		// Pause acts on press-down. On the first pause of this instance it shows one ad, trying
		// Unity Ads first, then a Heyzap video, then a Heyzap interstitial.
		if(PauseUnpauseButton){
			
			if(Input.GetMouseButtonDown(0)){
				
				
			
				if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){
		    								if(!paused)
												{
													RCCCarControllerV2.RunSound = false;
												  		if (OnlyOnce){
															if(Advertisement.IsReady()	){
																Advertisement.Show();
																OnlyOnce = false;
															} else if(HZVideoAd.IsAvailable ())
																	{HZVideoAd.Show(  );
																		OnlyOnce = false;
										
																	}
																else if(HZInterstitialAd.IsAvailable ())
																		{
																	 
																		HZInterstitialAd.Show (   );
																		OnlyOnce = false;
																		}
														}

										// Time scale is set to 0 only from exactly 1, so any other
										// scale is left as it is.
										if(Time.timeScale == 1)
											{
										 	Time.timeScale = 0;
											}
												  	PauseMenu.SetActive(true);
													// Outside the Tutorial scene, the listed controls
													// and this button are hidden while paused, and the
													// resume role turns the listed objects back on.
													if(Application.loadedLevelName != "Tutorial")
														{
							 							for(int i=0 ; i<GameObject_Pause_Resume.Length ; i++){
							 								GameObject_Pause_Resume[i].SetActive(false);
							 												}
							 							gameObject.SetActive(false);
													}
									}
											else{
	  										// The unpause branch restores time scale 1 from 0 and,
	  										// outside the Tutorial scene, hides the listed objects
	  										// and the pause menu.
	  										if(Time.timeScale == 0)
	  												{
	  													Time.timeScale = 1;
	  												}
											 	print("NotPause");
											 	if(Application.loadedLevelName != "Tutorial")
													{
									 					for(int i=0 ; i<GameObject_Pause_Resume.Length ; i++){
									 						GameObject_Pause_Resume[i].SetActive(false);
									 								}
									 					PauseMenu.SetActive(false);
												 	}
													 
											 		}
									
									
							 			}
									}
				
			}
		if(NextLevelButton){
								if(Input.GetMouseButtonUp(0)){
								if(GetComponent<GUITexture>().HitTest(Input.mousePosition)){ 
								if(Loading!=null)
									{
									Loading.SetActive(true);}
								ChangeOpacity ( gameObject.GetComponent<GUITexture>() );
								print("Which_Level: " + PlayerPrefs.GetInt("WhichLevel") );
								print("Level_Selected: " + PlayerPrefs.GetInt("LevelSelected") );
								// Unlocks one level at a time: WhichLevel advances by one only
								// when LevelSelected is exactly one more than it. For example,
								// WhichLevel 3 with LevelSelected 4 stores 4, while LevelSelected
								// 2 leaves it at 3. The chain stops at 15.
								if(PlayerPrefs.GetInt("WhichLevel")==0&&PlayerPrefs.GetInt("LevelSelected")==1
									){
                                             print("YAHHHHHHHHHHHHHHHHHHOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO");
                                                PlayerPrefs.SetInt("WhichLevel",1);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==1&&PlayerPrefs.GetInt("LevelSelected")==2
									){
                                              PlayerPrefs.SetInt("WhichLevel",2);
										}
                            		 else if(PlayerPrefs.GetInt("WhichLevel")==2&&PlayerPrefs.GetInt("LevelSelected")==3
									){
                                               PlayerPrefs.SetInt("WhichLevel",3);
										}
                            		 else if(PlayerPrefs.GetInt("WhichLevel")==3&&PlayerPrefs.GetInt("LevelSelected")==4
									){
                                            PlayerPrefs.SetInt("WhichLevel",4);
											}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==4&&PlayerPrefs.GetInt("LevelSelected")==5
									){
                                              PlayerPrefs.SetInt("WhichLevel",5);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==5&&PlayerPrefs.GetInt("LevelSelected")==6
									){
                                              PlayerPrefs.SetInt("WhichLevel",6);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==6&&PlayerPrefs.GetInt("LevelSelected")==7
									){
                                              PlayerPrefs.SetInt("WhichLevel",7);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==7&&PlayerPrefs.GetInt("LevelSelected")==8
									){
                                              PlayerPrefs.SetInt("WhichLevel",8);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==8&&PlayerPrefs.GetInt("LevelSelected")==9
									){
                                              PlayerPrefs.SetInt("WhichLevel",9);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==9&&PlayerPrefs.GetInt("LevelSelected")==10
									){
                                              PlayerPrefs.SetInt("WhichLevel",10);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==10&&PlayerPrefs.GetInt("LevelSelected")==11
									){
                                              PlayerPrefs.SetInt("WhichLevel",11);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==11&&PlayerPrefs.GetInt("LevelSelected")==12
									){
                                              PlayerPrefs.SetInt("WhichLevel",12);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==12&&PlayerPrefs.GetInt("LevelSelected")==13
									){
                                              PlayerPrefs.SetInt("WhichLevel",13);
										}	
                            		else if(PlayerPrefs.GetInt("WhichLevel")==13&&PlayerPrefs.GetInt("LevelSelected")==14
									){
                                              PlayerPrefs.SetInt("WhichLevel",14);
										}
                            		else if(PlayerPrefs.GetInt("WhichLevel")==14&&PlayerPrefs.GetInt("LevelSelected")==15
									){
                                              PlayerPrefs.SetInt("WhichLevel",15);
										}
 
								// The level selection scene is loaded whether or not progress
								// changed.
								Application.LoadLevel("SelectLevel");
								if(Loading!=null)
										{
										Loading.SetActive(true);}}
							}
							}
 
		}

		/// <summary>
		/// Returns true after pausing and false after resuming, and stops or starts the music to
		/// match; any positive time scale counts as running.
		/// </summary>
		bool togglePause()
			{
		    // if the game is running, set the time scale to 0
		
			    if (Time.timeScale > 0)
			        {print("Pause");
			            Time.timeScale = 0;
						if(MusicObj!=null){
							MusicObj.GetComponent<AudioSource>().Stop();}
			            return true;
			       	}
		 
 				print("UnPause");
		 			    Time.timeScale = 1;
				if(MusicObj!=null){
							MusicObj.GetComponent<AudioSource>().Play();}
			    return false; }
		 
	/// <summary>
	/// Sets the alpha of this object's GUITexture to 0.2, so the pressed button appears dimmed
	/// while the next scene or page loads.
	/// </summary>
	void 	ChangeOpacity (GUITexture Obj){
		var tempColor = GetComponent<GUITexture>().color;
		tempColor.a  = .2f;
		GetComponent<GUITexture>().color = tempColor;}
		}
