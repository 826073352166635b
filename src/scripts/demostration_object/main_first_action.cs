/*
 * Moves an object sideways at a steady speed once NextSecenAction arrives, until it is
 * move_max_position_x past its starting x. It then snaps the object to that point and reports to
 * the action manager. Before moving, it disables the behaviours on this object whose types appear
 * on it or its children, except this script's type, and swaps its texture. Start has to run first
 * so that the start position and the component list exist.
 */
using UnityEngine;


//モード選択画面 第一位置調整スクリプト
[System.Serializable]
public class main_first_action : MonoBehaviour {

	
	//移動スピード
	public float move_speed;
	
	//移動距離
	public float move_max_position_x;
	
	//移動完了後に変更するテクスチャー
	public Texture2D move_texture;

	//第一アクション完了時にカウントするオブジェクト
	public GameObject action_manager;
	
	//移動場所->true =左  false ->右
	public bool move_vector_left;
	
	//x軸を固定-->Transform.Translateで移動すると見た目上ひし形に現れるので
	/*--->       
	  +         ***
	 + +	    *   *
	++++   ->    ** 
	 + +      *   *
	  +        ****
	*/
	private float fixed_position_x; 
	private bool  activity;
	
	//使用しらスクリプト
	private Component[] motion_scripts;
	private Component   first_action_script; 
	
	public main_first_action(){
		move_speed = 1.0f;
		move_max_position_x  = 3.0f;
	}

	void Start () {
		// The world x at start is the reference point that both movement limits are measured from.
		fixed_position_x = transform.position.x;
		motion_scripts = this.gameObject.GetComponentsInChildren(typeof(MonoBehaviour));
		first_action_script = this.gameObject.GetComponent("main_first_action");
	}

	void FixedUpdate () {
		
		
		//移動させる
		if(activity){
	
			Vector3 fixed_position;
			
			//一定の速度で移動させる    
            if(move_vector_left){
				// true translates toward positive x, which matches the upper-bound check below.
				transform.Translate(Time.fixedDeltaTime * move_speed,0,0);
			}else{
				transform.Translate(Time.fixedDeltaTime * -move_speed,0,0);
			}
			
			//一定離れた場所に大戒する
			if(move_vector_left){
				// Snapping to the exact limit removes the overshoot of the last step: with a start
				// of 2 and a distance of 3, a position of 5.04 becomes 5.
				if(fixed_position_x + move_max_position_x < transform.position.x){
			

					fixed_position = new Vector3(
						fixed_position_x + move_max_position_x,
						this.transform.position.y,
						this.transform.position.z);
					this.transform.position = fixed_position;

					activity = false;
					action_manager.SendMessage("NextSceneFirstActionCompletCount");
				}
			}else{
				//一定離れた場所に大戒する
				if(fixed_position_x - move_max_position_x > transform.position.x){
			

					fixed_position = new Vector3(
						fixed_position_x - move_max_position_x,
						this.transform.position.y,
						this.transform.position.z);
					this.transform.position = fixed_position;

					activity = false;
					action_manager.SendMessage("NextSceneFirstActionCompletCount");
				}
			}
				
		}
		
	}
	
	public void NextSecenAction () {
		//他のスクリプトは使用し内貼るに
		for(int i = 0; i < motion_scripts.Length; i++){
			if(first_action_script.GetType() != motion_scripts[i].GetType()){
				Behaviour stop_behaviour = (Behaviour)this.gameObject.GetComponent(motion_scripts[i].GetType());
				stop_behaviour.enabled = false;

			}
		}

		//テクスチャーを変更
		renderer.material.mainTexture = move_texture;
		activity = true;
	}
	
	
}
