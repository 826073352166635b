/*
 * Trigger that starts the final mission gesture between the player character and the enemy. When
 * the Player-tagged collider enters or stays while both characters can act, it resets speeds and
 * switches FixedUpdate to actionFunction. actionFunction polls each physics step until no gesture
 * or item selection is active, then stops both characters, shows gesture 6 and sets last_on. A
 * collider named "run" either ends the game when runaway is false or asks the ancestors for a
 * speed-up. show_gesture_judgment gates both trigger handlers; completeGestureAction and the exit
 * of the "run" object re-open it.
 */
using System;
using UnityEngine;
[Serializable]
public class end_collisiion : MonoBehaviour
{
	/// <summary>
	/// Defaults to true. When it is false, contact with the "run" object becomes an immediate
	/// hold-button failure and game over.
	/// </summary>
	public bool runaway;
	private int hurdle_type_number;
	/// <summary>
	/// Gate for the Enter and Stay handlers. It is cleared once the gesture sequence or game over
	/// starts, and set again by completeGestureAction or when "run" exits.
	/// </summary>
	private bool show_gesture_judgment;
	/// <summary>
	/// Written only by gestureActivity(bool). It is checked right after each gestureActivity
	/// message to gesture_manager.
	/// </summary>
	private bool gesture_activity;
	private GameObject gesture_manager;
	private GameObject character_;
	private select_item item_select_script;
	private CharacterActionManager character_script_action_manager;
	private enemyActionManager character_enemy_script;
	/// <summary>
	/// Per-physics-step action run by FixedUpdate: emptyFunction while idle, actionFunction while
	/// waiting to start the final gesture.
	/// </summary>
	private Action start_end_function;
	/// <summary>
	/// Only the constructor sets this to true and actionFunction clears it, so the item and speed
	/// reset there runs once per component.
	/// </summary>
	private bool setting_speed;
	/// <summary>
	/// Records that a Player trigger ran; OnTriggerExit restores speed only when this or
	/// exception_on is set, then clears it.
	/// </summary>
	private bool char_run_action;
	private bool exception_on;
	/// <summary>
	/// True from the start of the final gesture until the Player leaves; read through
	/// lastGestureOn.
	/// </summary>
	private bool last_on;
	public end_collisiion()
	{
		runaway = true;
		// Gesture number passed to showGesture when the final gesture starts.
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
		character_enemy_script = (enemyActionManager)GameObject.Find("enemy_character").GetComponent(typeof(enemyActionManager));
		item_select_script = (select_item)GameObject.Find("item_inventory_select").GetComponent(typeof(select_item));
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
		if (character_enemy_script.getState() == (int)StateType.STATE_RUN)
		{
			if (setting_speed)
			{
				// One-time reset before polling begins: cancels the item effect, then resets item,
				// increase and base speeds.
				GameObject character_manager = GameObject.Find("/CharacterManager");
				GameObject.Find("/UI/item_effect").SendMessage("ItemCansle");
				character_manager.SendMessage("restoreItemSpeed");
				character_manager.SendMessage("increaseSpeedReset");
				character_manager.SendMessage("restoreSpeed");
				this.gameObject.SendMessageUpwards("actionLastSpeed");
				setting_speed = false;
			}
			// gesture_manager is asked again on every step, so gesture_activity can change between
			// steps.
			gesture_manager.SendMessage("gestureActivity", this.gameObject);
			// The final gesture starts only when the character runs, no gesture is active and the
			// item selector reports false.
			if (character_script_action_manager.getState() == (int)StateType.STATE_RUN && !gesture_activity && !item_select_script.getState())
			{
				GameObject.Find("/hurdle").SendMessage("stopClear");
				GameObject.Find("/pause/pause_button").active = false;
				this.gameObject.SendMessageUpwards("actionLastSpeedEnd");
				// Goes to this object and its ancestors, which include the parent's
				// ResponseControllerEnemy, and separately to the character.
				this.gameObject.SendMessageUpwards("changeAction", hurdleType._MISSION_LAST);
				character_.SendMessage("changeAction", hurdleType._MISSION_LAST);
				this.gameObject.SendMessage("showGesture", hurdle_type_number);
				this.gameObject.SendMessageUpwards("executeAdditionalAction", speedControlState._STOP_MOVE);
				character_.SendMessage("executeAdditionalAction", speedControlState._STOP_MOVE);
				character_.SendMessage("executeAdditionalAction", speedControlState._BULLET_TIME_MOVE);
				last_on = true;
				// Returning to emptyFunction stops the polling. show_gesture_judgment stays false,
				// so no trigger restarts the sequence until completeGestureAction.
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
				// Precedence makes this (character not failed AND enemy running) OR enemy holding.
				// With the enemy in STATE_HOLD the failure test is skipped, but the inner check
				// still needs the character in RUN or HOLD.
				if (character_script_action_manager.getState() != (int)StateType.STATE_MISSION_FAIL && character_enemy_script.getState() == (int)StateType.STATE_RUN || character_enemy_script.getState() == (int)StateType.STATE_HOLD)
				{
					if (character_script_action_manager.getState() == (int)StateType.STATE_RUN || character_script_action_manager.getState() == (int)StateType.STATE_HOLD)
					{
						GameObject character_manager = GameObject.Find("/CharacterManager");
						character_manager.SendMessage("restoreSpeed");
						character_manager.SendMessage("restoreItemSpeed");
						character_manager.SendMessage("increaseSpeedReset");
						this.gameObject.SendMessageUpwards("actionLastSpeed");
						gesture_manager.SendMessage("gestureActivity", this.gameObject);
						if (!gesture_activity)
						{
							// actionFunction takes over on the next FixedUpdate, and closing
							// judgment makes later triggers do nothing.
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
					// With runaway false, both characters get the hold-button failure and stop,
					// and effect_manager receives gameOver with 1.
					if (!runaway)
					{
						ResponseController resp = (ResponseController)character_.GetComponent(typeof(ResponseController));
						resp.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						resp.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject enemy = gameObject.transform.parent.gameObject;
						ResponseControllerEnemy enemy_resp = (ResponseControllerEnemy)enemy.GetComponent(typeof(ResponseControllerEnemy));
						enemy_resp.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						enemy_resp.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject.Find("effect_manager").SendMessage("gameOver", 1);
						show_gesture_judgment = false;
					}
					else
					{
						if (character_script_action_manager.getState() != (int)StateType.STATE_MISSION_FAIL && character_enemy_script.getState() == (int)StateType.STATE_RUN || character_enemy_script.getState() == (int)StateType.STATE_HOLD)
						{
							if (character_script_action_manager.getState() == (int)StateType.STATE_RUN || character_script_action_manager.getState() == (int)StateType.STATE_HOLD)
							{
								// Entry leaves judgment open here, so OnTriggerStay can send
								// exceptionSpeedUp again and then close it.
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
				// Stricter than the Enter check: both characters must be in STATE_RUN, so the HOLD
				// states never start the sequence from here.
				if (character_script_action_manager.getState() != (int)StateType.STATE_MISSION_FAIL && character_enemy_script.getState() == (int)StateType.STATE_RUN && character_script_action_manager.getState() == (int)StateType.STATE_RUN)
				{
					GameObject character_manager = GameObject.Find("/CharacterManager");
					character_manager.SendMessage("restoreSpeed");
					character_manager.SendMessage("restoreItemSpeed");
					character_manager.SendMessage("increaseSpeedReset");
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
						ResponseControllerEnemy enemy_resp = (ResponseControllerEnemy)enemy.GetComponent(typeof(ResponseControllerEnemy));
						enemy_resp.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
						enemy_resp.executeAdditionalAction(speedControlState._STOP_MOVE);
						GameObject.Find("effect_manager").SendMessage("gameOver", 1);
						show_gesture_judgment = false;
					}
					else
					{
						if (character_script_action_manager.getState() != (int)StateType.STATE_MISSION_FAIL && character_enemy_script.getState() == (int)StateType.STATE_RUN || character_enemy_script.getState() == (int)StateType.STATE_HOLD)
						{
							if (character_script_action_manager.getState() == (int)StateType.STATE_RUN || character_script_action_manager.getState() == (int)StateType.STATE_HOLD)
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
			// Any Player exit ends the last-speed phase and clears last_on, even when no gesture
			// started.
			this.gameObject.SendMessageUpwards("actionLastSpeedEnd");
			if (char_run_action)
			{
				if (character_script_action_manager.getState() == (int)StateType.STATE_RUN && character_enemy_script.getState() == (int)StateType.STATE_RUN)
				{
					// Restores speed only if both characters still run; the flag is cleared either
					// way.
					this.gameObject.SendMessageUpwards("restoreSpeed");
				}
				char_run_action = false;
			}
			if (exception_on)
			{
				if (character_script_action_manager.getState() == (int)StateType.STATE_RUN && character_enemy_script.getState() == (int)StateType.STATE_RUN)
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
				// When "run" leaves, exception_on is armed and judgment re-opens, so the next
				// Player exit can restore speed.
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
		// Re-opens the trigger handlers once a gesture has finished.
		show_gesture_judgment = true;
	}
	public virtual void Main()
	{
	}
}
