using UnityEngine;

public class WaterGameOverScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// The Body's BoxCollider is turned off so the car cannot set this off again while the fade
	/// runs.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
	  if(col.gameObject.name=="Body")
		{
			SoundEffectsHelper.Instance.WaterSplashSoundEffect();
			ParticleScript.Instance.WaterDropEffectMethod(col.transform.position);
			
			col.GetComponent<BoxCollider>().enabled=false;
			GetComponent<FadeScript>().enabled=true;
		}
	}
}
