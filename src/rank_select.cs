/*
 * Builds a three-slot rank display as child objects. SetTotalPoint stores the maximum score, then
 * SetRank compares the earned score with fixed fractions of that maximum and instantiates prefabs
 * from rank_texture_object. Slots run leftward from this object's x, space_star apart. When the
 * array has more than two entries, element 2 fills all three slots as a back layer at local z 1.
 * Elements 0 and 1 are then added at local z 3 for the earned tier. SetRank only adds objects, so
 * calling it twice stacks a second set.
 */
using UnityEngine;

public class rank_select : MonoBehaviour {

	public GameObject[] rank_texture_object ; 
	public float space_star ;
	/// <summary>
	/// Maximum score from SetTotalPoint. If it is never set it stays 0, and then any earned score
	/// of 0 or more takes the full three-slot branch.
	/// </summary>
	float total_point ; 
	
	// Use this for initialization
	public rank_select()
	{ 
		// Default gap between slots, in world x units.
		this.space_star = 10 ; 
	}
	
	public void SetTotalPoint( int point ) { 
		total_point = point ; 
	}
	/// <summary>
	/// Any non-zero score needs elements 0 or 1 of rank_texture_object; element 2 is optional.
	/// </summary>
	public void SetRank( int earned_point ) {

		int i ; 
		GameObject star_object ; 
		if( 2 < rank_texture_object.Length) { 
			for( i = 0 ; i < 3 ; i ++) { 
				// Each prefab is created at this object's x and y at world z 8 and shifted left by
				// space_star times the slot index. It is then parented with its world position
				// kept, and finally given a fixed local z. Every block below repeats these steps.
				star_object = (GameObject)Instantiate(rank_texture_object[2],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
				star_object.transform.parent = this.transform ; 
				star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,1) ;
			}
		}
		
		// Tiers for a total of 100: earned 100 or more gives three of element 0; 91 to 99 gives
		// two plus element 1 in slot 2; 71 to 90 gives two; 31 to 70 gives one plus element 1 in
		// slot 1; 21 to 30 gives one; 1 to 20, or a negative score, gives only element 1 in slot
		// 0; 0 adds nothing.
		if( total_point <= earned_point) {
			for ( i = 0 ; i < 3; i ++) { 
				star_object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
				star_object.transform.parent = this.transform ; 
				star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
			}
		}
		else if( total_point*0.9f < earned_point  ) { 
			for ( i = 0 ; i < 2; i ++) { 
				star_object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
				star_object.transform.parent = this.transform ; 
				star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
			}
			
			// The loop leaves i at 2, so element 1 lands in the third slot, left of the two from
			// the loop.
			star_object = (GameObject)Instantiate(rank_texture_object[1],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
			star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
			star_object.transform.parent = this.transform ; 
			star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ; 
			
		}
		else if( total_point*0.7f < earned_point) { 
			for ( i = 0 ; i < 2; i ++) { 
				star_object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
				star_object.transform.parent = this.transform ; 
				star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
			}
		}
		else if( total_point*0.3f < earned_point  ) { 

			for ( i = 0 ; i < 1; i ++) { 
				star_object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
				star_object.transform.parent = this.transform ; 
				star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
			}
			
			// The loop leaves i at 1, so element 1 takes the second slot.
			star_object = (GameObject)Instantiate(rank_texture_object[1],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
			star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
			star_object.transform.parent = this.transform ; 
			star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
			i ++ ; 
		}
		else if( total_point*0.2f < earned_point  ) { 
			for ( i = 0 ; i < 1; i ++) { 
				star_object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
				star_object.transform.parent = this.transform ; 
				star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
			}
		}
		else if( earned_point != 0 ) { 
			
			
			
			// No loop ran in this branch, so i is set here and element 1 takes the first slot at
			// this object's x.
			i = 0 ;
			star_object = (GameObject)Instantiate(rank_texture_object[1],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
			star_object.transform.position = new Vector3( star_object.transform.position.x + space_star*(0-i) , star_object.transform.position.y , 8) ;
			star_object.transform.parent = this.transform ; 
			star_object.transform.localPosition = new Vector3(star_object.transform.localPosition.x,star_object.transform.localPosition.y,3) ;
		}
		
	}
}
