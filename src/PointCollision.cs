/*
 * Handles reaching a checkpoint in the sequence held by the parent's PointsCollection, advancing
 * the shared static Index and CurrentPoint so that each hit reveals the next checkpoint. When the
 * last one is hit, it awards coins, tries to show one ad and sets the static Brake flag. It also
 * hides itself and the arrow, and one second later switches cameras and shows the LevelComplete
 * object. PointsCollection.Awake must reset Index to 0 before any checkpoint is hit, because every
 * PointCollision shares that one counter.
 */
using UnityEngine;
using Heyzap;


using UnityEngine.Advertisements;

public class PointCollision : MonoBehaviour {
	/// <summary>
	/// Cleared only when an ad is actually shown, so the ad step succeeds at most once for each
	/// instance.
	/// </summary>
	bool OnlyOnce=true;
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Body")
		{
			// Index is raised before the bounds check, so it names the next checkpoint. With three
			// Points, hits on points 0 and 1 raise it to 1 and 2 and reveal those. The hit on
			// point 2 raises it to 3, which fails 3 < 3 and takes the level-complete branch.
			PointsCollection.Index++;
			if(PointsCollection.Index<transform.parent.GetComponent<PointsCollection>().Points.Length)
			{	
					
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+50);
				transform.parent.GetComponent<PointsCollection>().Points[PointsCollection.Index].gameObject.SetActive(true);
				// CurrentPoint always holds the checkpoint that is currently active.
				PointsCollection.CurrentPoint=transform.parent.GetComponent<PointsCollection>().Points[PointsCollection.Index];
				// Hiding the reached checkpoint keeps its trigger from counting the same point
				// again.
				gameObject.SetActive(false);
			}
			else	
			{

				ParticleScript.Instance.FireWorksMethod(transform.position);
				PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+50);
				// CameraChanging runs one second after the fireworks start, not in this frame.
				Invoke("CameraChanging",1);
                if (OnlyOnce)
                {
                    // Ad sources are tried in order: Unity Ads, then a Heyzap video, then a Heyzap
                    // interstitial. Only the first one that is ready is shown, and if none is
                    // ready, nothing is shown and OnlyOnce stays true.
                    if (Advertisement.IsReady())
                    {
                        Advertisement.Show();
						OnlyOnce = false;
                    }
                    else if (HZVideoAd.IsAvailable())
                    {

						HZVideoAd.Show();
						OnlyOnce = false;
                    }
                    else if (HZInterstitialAd.IsAvailable())
                    {
						HZInterstitialAd.Show();
						OnlyOnce = false;
                    }

                }

				// Brake is static and stays true until PointsCollection.Awake sets it back to
				// false.
				PointsCollection.Brake=true;
				gameObject.SetActive(false);
				ArrowRotation.ArrowGameObject.gameObject.SetActive(false);


							
			}
		}
	}
	/// <summary>
	/// For each of the three cars, finds whichever of its three cameras is active and enables its
	/// CameraRotation. For the first camera it also disables RCCCarCamera and RCCCamManager. Each
	/// CarNCam1 object must carry an RCCCarCamera, because its active state is read through that
	/// component.
	/// </summary>
	void CameraChanging()
	{
		if(transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<RCCCarCamera>().gameObject.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<RCCCarCamera>().enabled=false;
			transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<RCCCamManager>().enabled=false;
			transform.parent.GetComponent<PointsCollection>().Car1Cam1.GetComponent<CameraRotation>().enabled=true;
			
		}
		else if(transform.parent.GetComponent<PointsCollection>().Car1Cam2.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car1Cam2.GetComponent<CameraRotation>().enabled=true;
			
		}
		else if(transform.parent.GetComponent<PointsCollection>().Car1Cam3.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car1Cam3.GetComponent<CameraRotation>().enabled=true;
		}
		
		
		if(transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<RCCCarCamera>().gameObject.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<RCCCarCamera>().enabled=false;
			transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<RCCCamManager>().enabled=false;
			transform.parent.GetComponent<PointsCollection>().Car2Cam1.GetComponent<CameraRotation>().enabled=true;
			
		}
		else if(transform.parent.GetComponent<PointsCollection>().Car2Cam2.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car2Cam2.GetComponent<CameraRotation>().enabled=true;

		}
		else if(transform.parent.GetComponent<PointsCollection>().Car2Cam3.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car2Cam3.GetComponent<CameraRotation>().enabled=true;
		}
		
		
		
		if(transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<RCCCarCamera>().gameObject.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<RCCCarCamera>().enabled=false;
			transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<RCCCamManager>().enabled=false;
			transform.parent.GetComponent<PointsCollection>().Car3Cam1.GetComponent<CameraRotation>().enabled=true;
			
		}
		else if(transform.parent.GetComponent<PointsCollection>().Car3Cam2.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car3Cam2.GetComponent<CameraRotation>().enabled=true;
		}
		else if(transform.parent.GetComponent<PointsCollection>().Car3Cam3.activeInHierarchy)
		{
			transform.parent.GetComponent<PointsCollection>().Car3Cam3.GetComponent<CameraRotation>().enabled=true;
		}
		// After the cameras are set, every listed object is hidden and the LevelComplete object is
		// shown.
		for(int a=0;a<transform.parent.GetComponent<PointsCollection>().DisableObject_WhenLevelCompletes.Length;a++)
		{
			transform.parent.GetComponent<PointsCollection>().DisableObject_WhenLevelCompletes[a].gameObject.SetActive(false);
		}
		transform.parent.GetComponent<PointsCollection>().LevelComplete.gameObject.SetActive(true);
		
	}
}
