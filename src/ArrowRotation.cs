using UnityEngine;

public class ArrowRotation : MonoBehaviour {
	 public static GameObject ArrowGameObject;
		Quaternion TempRot ;
			// Use this for initialization
			void Awake () {
			 ArrowGameObject = this.transform.gameObject;

					}
			
			// Update is called once per frame
			void Update () {
		this.transform.LookAt(PointsCollection.CurrentPoint.transform);
		 
			TempRot = this.transform.rotation;
			 TempRot.x = 0;
		TempRot.z = 0;
			this.transform.rotation = TempRot;

			}
}
