using System;
using UnityEngine;
[Serializable]
public class end_collisiion : MonoBehaviour
{
	public bool runaway;
	private int hurdle_type_number;
	private bool show_gesture_judgment;
	private bool gesture_activity;
	private GameObject gesture_manager;
	private GameObject character_;
	private select_item item_box_judgment;
	private CharacterActionManager character_script_action_manager;
	private enemyActionManager character_enemy_script;
	private Action start_end_function;
	private bool setting_speed;
	private bool char_run_action;
	private bool exception_on;
	private bool last_on;
	public end_collisiion()
	{
		runaway = true;
		hurdle_type_number = 6;
		show_gesture_judgment = true;
		start_end_function = dummy_function;
		setting_speed = true;
	}
	public virtual void dummy_function()
	{
	}
	public virtual void Start()
	{
		gesture_manager = GameObject.Find("gesture_manager");
		character_ = GameObject.Find("character");
		character_script_action_manager = (CharacterActionManager)character_.GetComponent(typeof(CharacterActionManager));
		GameObject object_ = GameObject.Find("enemy_character");
		character_enemy_script = (enemyActionManager)object_.GetComponent(typeof(enemyActionManager));
		GameObject object__1 = GameObject.Find("item_inventory_select");
		item_box_judgment = (select_item)object__1.GetComponent(typeof(select_item));
		start_end_function = emptyFunction;
	}
	public virtual void emptyFunction()
	{
	}
	public virtual void FixedUpdate()
	{
		start_end_function();
	}
	public virtual void actionFunction()
	{
		if (character_enemy_script.getState() == 0)
		{
			if (setting_speed)
			{
				GameObject object_ = GameObject.Find("/CharacterManager");
				GameObject object__1 = GameObject.Find("/UI/item_effect");
				object__1.SendMessage("ItemCansle");
				object_.SendMessage("restoreItemSpeed");
				object_.SendMessage("increaseSpeedReset");
				object_.SendMessage("restoreSpeed");
				this.gameObject.SendMessageUpwards("actionLastSpeed");
				setting_speed = false;
			}
			gesture_manager.SendMessage("gestureActivity", this.gameObject);
			if (character_script_action_manager.getState() == 0 && !gesture_activity && !item_box_judgment.getState())
			{
				GameObject.Find("/hurdle").SendMessage("stopClear");
				GameObject.Find("/pause/pause_button").active = false;
				this.gameObject.SendMessageUpwards("actionLastSpeedEnd");
				this.gameObject.SendMessageUpwards("changeAction", hurdleType._MISSION_LAST);
				character_.SendMessage("changeAction", hurdleType._MISSION_LAST);
				this.gameObject.SendMessage("showGesture", hurdle_type_number);
				this.gameObject.SendMessageUpwards("executeAdditionalAction", speedControlState._STOP_MOVE);
				character_.SendMessage("executeAdditionalAction", speedControlState._STOP_MOVE);
				character_.SendMessage("executeAdditionalAction", speedControlState._BULLET_TIME_MOVE);
				last_on = true;
				start_end_function = emptyFunction;
			}
		}
	}
	public virtual void OnTriggerEnter(Collider collision)
	{
		if (show_gesture_judgment)
		{
			if (collision.gameObject.tag == "Player")
			{
				char_run_action = true;
				if (character_script_action_manager.getState() != 31 && character_enemy_script.getState() == 0 || character_enemy_script.getState() == 36)
				{
					if (character_script_action_manager.getState() == 0 || character_script_action_manager.getState() == 36)
					{
						GameObject object_ = GameObject.Find("/CharacterManager");
						object_.SendMessage("restoreSpeed");
						object_.SendMessage("restoreItemSpeed");
						object_.SendMessage("increaseSpeedReset");
						this.gameObject.SendMessageUpwards("actionLastSpeed");
						gesture_manager.SendMessage("gestureActivity", this.gameObject);
						if (!gesture_activity)
						{
							start_end_function = actionFunction;
							show_gesture_judgment = false;
						}
					}
				}
			}
			else
			{
				if (collision.gameObject.name.Equals("run"))
				{
					if (!runaway)
					{
						ResponseController resp = (ResponseController)character_.GetComponent(typeof(ResponseController));
						resp.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						resp.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject enemy = gameObject.transform.parent.gameObject;
						ResponseControllerEnemy resp2 = (ResponseControllerEnemy)enemy.GetComponent(typeof(ResponseControllerEnemy));
						resp2.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						resp2.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject effect_ = GameObject.Find("effect_manager");
						effect_.SendMessage("gameOver", 1);
						show_gesture_judgment = false;
					}
					else
					{
						if (character_script_action_manager.getState() != 31 && character_enemy_script.getState() == 0 || character_enemy_script.getState() == 36)
						{
							if (character_script_action_manager.getState() == 0 || character_script_action_manager.getState() == 36)
							{
								this.gameObject.SendMessageUpwards("exceptionSpeedUp");
							}
						}
					}
				}
			}
		}
	}
	public virtual void OnTriggerStay(Collider collision)
	{
		if (show_gesture_judgment)
		{
			if (collision.gameObject.tag == "Player")
			{
				char_run_action = true;
				if (character_script_action_manager.getState() != 31 && character_enemy_script.getState() == 0 && character_script_action_manager.getState() == 0)
				{
					GameObject object_ = GameObject.Find("/CharacterManager");
					object_.SendMessage("restoreSpeed");
					object_.SendMessage("restoreItemSpeed");
					object_.SendMessage("increaseSpeedReset");
					gesture_manager.SendMessage("gestureActivity", this.gameObject);
					this.gameObject.SendMessageUpwards("actionLastSpeed");
					if (!gesture_activity)
					{
						start_end_function = actionFunction;
						show_gesture_judgment = false;
					}
				}
			}
			else
			{
				if (collision.gameObject.name.Equals("run"))
				{
					if (!runaway)
					{
						ResponseController resp = (ResponseController)character_.GetComponent(typeof(ResponseController));
						resp.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						resp.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject enemy = gameObject.transform.parent.gameObject;
						ResponseControllerEnemy resp2 = (ResponseControllerEnemy)enemy.GetComponent(typeof(ResponseControllerEnemy));
						resp2.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						resp2.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject effect_ = GameObject.Find("effect_manager");
						effect_.SendMessage("gameOver", 1);
						show_gesture_judgment = false;
					}
					else
					{
						if (character_script_action_manager.getState() != 31 && character_enemy_script.getState() == 0 || character_enemy_script.getState() == 36)
						{
							if (character_script_action_manager.getState() == 0 || character_script_action_manager.getState() == 36)
							{
								this.gameObject.SendMessageUpwards("exceptionSpeedUp");
								show_gesture_judgment = false;
							}
						}
					}
				}
			}
		}
	}
	public virtual void OnTriggerExit(Collider collision)
	{
		if (collision.gameObject.tag == "Player")
		{
			last_on = false;
			this.gameObject.SendMessageUpwards("actionLastSpeedEnd");
			if (char_run_action)
			{
				if (character_script_action_manager.getState() == 0 && character_enemy_script.getState() == 0)
				{
					this.gameObject.SendMessageUpwards("restoreSpeed");
				}
				char_run_action = false;
			}
			if (exception_on)
			{
				if (character_script_action_manager.getState() == 0 && character_enemy_script.getState() == 0)
				{
					this.gameObject.SendMessageUpwards("restoreSpeed");
				}
				exception_on = false;
			}
		}
		else
		{
			if (collision.gameObject.name.Equals("run"))
			{
				exception_on = true;
				show_gesture_judgment = true;
			}
		}
	}
	public virtual bool lastGestureOn()
	{
		return last_on;
	}
	public virtual void gestureActivity(bool state)
	{
		gesture_activity = state;
	}
	public virtual void completeGestureAction()
	{
		show_gesture_judgment = true;
	}
	public virtual void Main()
	{
	}
}
