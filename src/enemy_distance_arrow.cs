/*
 * Swings this object back and forth by adding to the z component of its local rotation quaternion
 * each physics step. It reverses at the inspector limits, which Start negates, as it does
 * update_number.
 */
using UnityEngine;

public class enemy_distance_arrow : MonoBehaviour {

	public float max_rotation;
	public float min_rotation;
	public float update_number;
	
	void Start () {
		max_rotation*=-1;
		min_rotation*=-1;
		Change();
	}
	public void Change(){
		update_number*=-1;
	}
	void FixedUpdate () {
		float rotation=Time.fixedDeltaTime*update_number;
		Quaternion local_rotation=transform.localRotation;
		local_rotation.z+=rotation;
		transform.localRotation=local_rotation;
		if(transform.localRotation.z<=max_rotation && 0>rotation)
			Change();
		
		else if(transform.localRotation.z>=min_rotation && 0<rotation)
			Change();
	}
}
