/*
 * When the object named Body enters this trigger, every listed stone's Rigidbody stops being
 * kinematic and falls under gravity.
 */
using UnityEngine;

public class StonesEnable : MonoBehaviour {
	public GameObject[] Stones;
	
	void OnTriggerEnter(Collider col)
	{
	  if(col.gameObject.name=="Body")
		{
			for(int a=0;a<Stones.Length;a++)
			{
				Stones[a].gameObject.GetComponent<Rigidbody>().isKinematic=false;
				
				Stones[a].gameObject.GetComponent<Rigidbody>().useGravity=true;
				
			}
		}
	}
}
