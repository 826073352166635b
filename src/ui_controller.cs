/*
 * Shows the hold button and, while it is on, a touch effect placed 100 units along the camera ray.
 * The effect follows the first touch and is removed on release. OnHoldButton switches this on or
 * off, removing any effect only when the button's state changes. GameOverHold stops the effect.
 */
using UnityEngine;

public class ui_controller : MonoBehaviour {

	GameObject hold_btn;
	public GameObject touch_hold_user_effect;

	bool hold_on_ui=false;
	GameObject effect_object=null;
	void Update(){
		if(hold_on_ui){
			if(Input.touchCount>0){
				Touch touch=Input.GetTouch(0);
				Ray ray=Camera.main.ScreenPointToRay(touch.position);
				if(touch.phase == TouchPhase.Began){
					if(null!=effect_object)
						Destroy(effect_object);
					effect_object=(GameObject)Instantiate(touch_hold_user_effect, ray.GetPoint(100), Quaternion.identity);
				}else if(touch.phase == TouchPhase.Moved){
					if(null!=effect_object)
						effect_object.transform.position=ray.GetPoint(100);
					
				}else if(touch.phase == TouchPhase.Ended){
					Destroy(effect_object);
				}
			}
		}
	}
	void Start () {
		hold_btn=GameObject.Find("UI/hold_button");
		hold_btn.active=false;
	}
	public void OnHoldButton(bool _switch)//홀드 버튼이 움직이는 효과
	{
		hold_on_ui=_switch;
		if( hold_btn.active != _switch ){
			if(null!=effect_object)
				Destroy(effect_object);	
			hold_btn.active = _switch;
		}

	}
	public void GameOverHold(){
		hold_on_ui=false;
		if(null!=effect_object)
			Destroy(effect_object);	
	}
}
