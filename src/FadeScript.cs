/*
 * Draws a full-screen texture whose alpha rises on each GUI pass. Once alpha reaches 0.7 it shows
 * one Heyzap ad if any is ready, switches the result panels to the game-over panel and disables
 * its own object.
 */
using UnityEngine;
using  Heyzap;
public class FadeScript : MonoBehaviour {
	
	public Texture2D fadeTexture;
	/// <summary>
	/// With fadeDir at -1 alpha grows; each OnGUI call adds fadeSpeed times the frame's delta time,
	/// so at 0.3 and one call per frame alpha reaches 0.7 after about 2.3 seconds.
	/// </summary>
	float fadeSpeed = 0.3f ; int drawDepth = -1000 ; int fadeDir = -1 ;
	float  alpha ;
	bool  OnlyOnce = true;
	public GameObject Complete;
	public GameObject GameOver;
	public GameObject Level;
	// Use this for initialization
	void Awake () {
	}
	
	 void OnGUI () {
	
			    
				if(alpha >= 0.7){

						
						 
						if (gameObject.tag == "Terrain") {
						if (OnlyOnce){
	
													// A video ad is preferred over an interstitial, and
													// OnlyOnce is cleared only when one of them is
													// actually shown.
													if(HZVideoAd.IsAvailable ())
														{
															HZVideoAd.Show(  );
															OnlyOnce = false;
										
														}else if(HZInterstitialAd.IsAvailable ())
															   {
																		HZInterstitialAd.Show (   );
																		OnlyOnce = false;
															   }
													}
									
									Complete.SetActive(false);
									GameOver.SetActive(true);
									Level.SetActive(false);
									
								} else {
									if (OnlyOnce){
						
														
														if(HZVideoAd.IsAvailable ())
														{
															HZVideoAd.Show(  );
															OnlyOnce = false;
										
														}else if(HZInterstitialAd.IsAvailable ())
															   {
																		HZInterstitialAd.Show (   );
																		OnlyOnce = false;
															   }
													}
									Complete.SetActive(false);
									GameOver.SetActive(true);
									Level.SetActive(false);
								}
				
			gameObject.SetActive(false);}

		alpha -= fadeDir * fadeSpeed * Time.deltaTime	;		
		// Clamp01 keeps alpha between 0 and 1, so the GUI colour stays valid however long the fade
		// runs.
		alpha = Mathf.Clamp01 (alpha);

		Color temp = GUI.color;
		temp.a = alpha;
		GUI.color = temp;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height ),   fadeTexture);
		
	}
}
