/*
 * Shows one digit by scrolling its material's texture offset. Each physics step clamps number to
 * 0-9 and aims the offset at number*0.1, so 3 aims at 0.3.
 */
using UnityEngine;

public class select_number : MonoBehaviour {
	
	public int number;//직접 설정 리스트
	public float loop_time;//엔진 내부에서 자동 변환
	
	private int MIN_NUMBER=0;
	private	int MAX_NUMBER=9;
	
	private float scroll_speed=2;
	private float scroll_offset;//엔진 내부에서 자동 변환
	
	private Vector2 current_offset=new Vector2(0,0);
	private Material current_material;
	float switch_scroll_time;
	
	int old_number=-1;
	void Start(){
		current_material=gameObject.renderer.material;
	}
	
	public void SetLoopTime(float _time){
		loop_time=_time;
	}
	public void SetNumber(int _number){
		number=_number;
	}
	public void ADD_Number(){
		number++;
	}
	public void Subtract_Number(){
		number--;
	}
	void FixedUpdate () {
		if(number>MAX_NUMBER)
			number=MAX_NUMBER;
		else if(number<MIN_NUMBER)
			number=MIN_NUMBER;	
		
		// While loop_time runs down, the target is loop_time itself. Once it ends, the easing
		// factor falls from 0.2 to 0.1.
		if(0<loop_time){
			loop_time -= Time.fixedDeltaTime;
			switch_scroll_time +=Time.fixedDeltaTime;
			scroll_offset=loop_time;				
			
			if(0>loop_time){
				loop_time=0;
				switch_scroll_time=0;
				scroll_speed=1;
			}
		}else{
			scroll_offset=(number*0.1f);
		}
		
		// Each step covers part of the way: going from 0 toward 0.3 with factor 0.2, the first
		// step lands at 0.06.
		current_offset.y=Mathf.Lerp(current_offset.y,scroll_offset,scroll_speed*0.1f);
		current_material.SetTextureOffset("_MainTex", current_offset);
	}
}
