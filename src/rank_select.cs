using UnityEngine;

public class rank_select : MonoBehaviour {

	public GameObject[] rank_texture_object ; 
	public float space_star ;
	float total_point ; 
	
	// Use this for initialization
	public rank_select()
	{ 
		this.space_star = 10 ; 
	}
	
	public void SetTotalPoint( int point ) { 
		total_point = point ; 
	}
	public void SetRank( int number ) {

		int i ; 
		GameObject @object ; 
		if( 2 < rank_texture_object.Length) { 
			for( i = 0 ; i < 3 ; i ++) { 
				@object = (GameObject)Instantiate(rank_texture_object[2],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
				@object.transform.parent = this.transform ; 
				@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,1) ;
			}
		}
		
		if( total_point <= number) {
			for ( i = 0 ; i < 3; i ++) { 
				@object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
				@object.transform.parent = this.transform ; 
				@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
			}
		}
		else if( total_point*0.9f < number  ) { 
			for ( i = 0 ; i < 2; i ++) { 
				@object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
				@object.transform.parent = this.transform ; 
				@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
			}
			
			@object = (GameObject)Instantiate(rank_texture_object[1],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
			@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
			@object.transform.parent = this.transform ; 
			@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ; 
			
		}
		else if( total_point*0.7f < number) { 
			for ( i = 0 ; i < 2; i ++) { 
				@object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
				@object.transform.parent = this.transform ; 
				@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
			}
		}
		else if( total_point*0.3f < number  ) { 

			for ( i = 0 ; i < 1; i ++) { 
				@object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
				@object.transform.parent = this.transform ; 
				@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
			}
			
			@object = (GameObject)Instantiate(rank_texture_object[1],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
			@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
			@object.transform.parent = this.transform ; 
			@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
			i ++ ; 
		}
		else if( total_point*0.2f < number  ) { 
			for ( i = 0 ; i < 1; i ++) { 
				@object = (GameObject)Instantiate(rank_texture_object[0],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
				@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
				@object.transform.parent = this.transform ; 
				@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
			}
		}
		else if( number != 0 ) { 
			
			
			
			i = 0 ;
			@object = (GameObject)Instantiate(rank_texture_object[1],new Vector3(this.transform.position.x , transform.position.y , 8),Quaternion.identity );
			@object.transform.position = new Vector3( @object.transform.position.x + space_star*(0-i) , @object.transform.position.y , 8) ;
			@object.transform.parent = this.transform ; 
			@object.transform.localPosition = new Vector3(@object.transform.localPosition.x,@object.transform.localPosition.y,3) ;
		}
		
	}
}
