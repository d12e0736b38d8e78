/*
 * Drives the stage-select screen. Start shows each unlocked stage's own texture and gives locked
 * stages LookTexture, based on the saved WhichLevel. Update turns a press on an unlocked stage
 * into a saved LevelSelected number, a dimmed button and a load of the CarSelection scene. A stage
 * counts as unlocked only because its texture is not LookTexture, so Start must set the textures
 * before clicks are checked.
 */
using UnityEngine;

public class StagesEnables : MonoBehaviour {

	/// <summary>
	/// Buttons in stage order. Update indexes entries 0 through 14, so at least fifteen are needed.
	/// </summary>
	public Transform[] StagesObjects;
	public Texture LookTexture;
	/// <summary>
	/// An unlocked stage at index a takes StageTexture[a], so this array must reach at least the
	/// highest unlocked index.
	/// </summary>
	public Texture[] StageTexture;
	private string SceneName;

	void Awake () {
	
		
	}
	
	void Start()
	{
		// A missing WhichLevel key reads as 0, so a fresh install lands here with only the first
		// stage unlocked. A value of -1 is treated the same way.
		if(PlayerPrefs.GetInt("WhichLevel")==0 || PlayerPrefs.GetInt("WhichLevel")==-1 )
		{
					// Menu is set to 1 in both branches.
					PlayerPrefs.SetInt("Menu",1);

		
			for(int a=0;a<StagesObjects.Length;a++)
			{
				if(a<=0)
				{
					StagesObjects[a].gameObject.GetComponent<GUITexture>().texture=StageTexture[a];
				}
				else
				{
					
					StagesObjects[a].gameObject.GetComponent<GUITexture>().texture=LookTexture;
					
				}
				
			}
			
			
			
		}
		else
		{
					
					PlayerPrefs.SetInt("Menu",1);

		
			for(int a=0;a<StagesObjects.Length;a++)
			{
				// Stages 0 through WhichLevel are unlocked. With WhichLevel 3, the first four
				// stages show their own textures and the rest show LookTexture.
				if(a<=PlayerPrefs.GetInt("WhichLevel"))
				{
					StagesObjects[a].gameObject.GetComponent<GUITexture>().texture=StageTexture[a];
				}
				else
				{
					
					StagesObjects[a].gameObject.GetComponent<GUITexture>().texture=LookTexture;
					
				}
				
			}
			
			
		}
			

	}
	void Update () {
	
		// GetMouseButton is true on every frame the button is held, so one long press can run this
		// block on several frames, each scheduling another LoadLevel.
		if(Input.GetMouseButton(0) && StagesObjects[0].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[0].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			// LevelSelected is the stage index plus one. TimerClass reads it to pick the level's
			// time limit.
			PlayerPrefs.SetInt("LevelSelected",1);
			print (PlayerPrefs.GetInt("LevelSelected"));
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[0]);
		}
		
		// Each later block repeats the same test for the next index, mapping index i to
		// LevelSelected i + 1, up to index 14 and level 15.
		if(Input.GetMouseButton(0) && StagesObjects[1].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[1].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",2);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[1]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[2].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[2].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",3);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[2]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[3].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[3].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",4);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[3]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[4].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[4].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",5);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[4]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[5].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[5].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",6);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[5]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[6].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[6].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",7);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[6]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[7].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[7].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",8);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[7]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[8].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[8].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",9);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[8]);
		}
		if(Input.GetMouseButton(0) && StagesObjects[9].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[9].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",10);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[9]);
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[10].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[10].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",11);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[10]);
		}
		
		if(Input.GetMouseButton(0) && StagesObjects[11].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[11].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",12);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[11]);
		}	
		if(Input.GetMouseButton(0) && StagesObjects[12].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[12].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",13);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[12]);
		}	
		if(Input.GetMouseButton(0) && StagesObjects[13].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[13].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",14);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[13]);
		}	
		if(Input.GetMouseButton(0) && StagesObjects[14].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[14].GetComponent<GUITexture>().texture!=LookTexture)
		{
		
			PlayerPrefs.SetInt("LevelSelected",15);
			Invoke("LoadLevel",0);
			ChangeOpacity(StagesObjects[14]);
		}	
	
	}
	/// <summary>
	/// Called by name through Invoke, so renaming it breaks every string call in Update.
	/// </summary>
	void LoadLevel()
	{
		Application.LoadLevel("CarSelection");	
	}
	
	void ChangeOpacity(Transform Obj)
	{
		
		// Color is a struct, so the copy is changed and assigned back. Setting alpha on the
		// returned property directly would not compile.
		Color mColor=Obj.GetComponent<GUITexture>().color;
		mColor.a=0.4f;
		Obj.GetComponent<GUITexture>().color=mColor;
	}
}
