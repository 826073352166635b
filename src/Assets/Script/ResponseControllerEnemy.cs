/*
 * Turns hurdle outcomes and speed commands for the enemy character into calls on its sibling
 * enemyActionManager and enemy_move components. changeAction maps a hurdleType to one of the
 * handler methods, stores it in running_action_function and calls it at once. Each handler
 * forwards one fixed action name to enemyActionManager.executeAction. executeAdditionalAction maps
 * a speedControlState to a speed change on enemy_move and a matching notice to enemyActionManager.
 * Start must have run before either dispatcher is used, because both go through the component
 * references it looks up.
 */
using System;
using UnityEngine;
[Serializable]
public class ResponseControllerEnemy : MonoBehaviour
{
	/// <summary>
	/// Handler chosen by the last changeAction call. It starts as the no-op dummy_function and
	/// keeps its value when a later call matches no hurdleType.
	/// </summary>
	private Action running_action_function;
	/// <summary>
	/// Sibling components on the same GameObject, looked up in Start; they are null until Start has
	/// run.
	/// </summary>
	private enemyActionManager enemy_script_sendMessage;
	private enemy_move move_script;
	/// <summary>
	/// Speed handed to enemy_move for most hurdle speed-control states. The constructor fixes it at
	/// 400.
	/// </summary>
	private float hurdle_speed;
	public ResponseControllerEnemy()
	{
		running_action_function = dummy_function;
		hurdle_speed = 400f;
	}
	/// <summary>
	/// Placeholder handler, so running_action_function holds a callable delegate before the first
	/// matching changeAction.
	/// </summary>
	public virtual void dummy_function()
	{
	}
	/// <summary>
	/// Caches the two components that every handler and executeAdditionalAction call through.
	/// </summary>
	public virtual void Start()
	{
		enemy_script_sendMessage = (enemyActionManager)this.gameObject.GetComponent(typeof(enemyActionManager));
		move_script = (enemy_move)this.gameObject.GetComponent(typeof(enemy_move));
	}
	/// <summary>
	/// Tests the type against each hurdleType value in turn and stops at the first match. For
	/// example, _LIKE_WALL_SUCCESS selects likeWallSuccess, which sends "type5_jump". A value that
	/// matches none of the branches skips the assignment, so the final call reruns whatever handler
	/// was chosen last, or dummy_function if none was.
	/// </summary>
	public virtual void changeAction(hurdleType result_point_type)
	{
		if (hurdleType._LIKE_ICE_FAIL == result_point_type)
		{
			running_action_function = likeIcegroundFail;
		}
		else
		{
			if (hurdleType._LIKE_ICE_SUCCESS == result_point_type)
			{
				running_action_function = likeIcegroundSuccess;
			}
			else
			{
				if (hurdleType._LIKE_WALL_FAIL == result_point_type)
				{
					running_action_function = likeWallFail;
				}
				else
				{
					if (hurdleType._LIKE_WALL_SUCCESS == result_point_type)
					{
						running_action_function = likeWallSuccess;
					}
					else
					{
						if (hurdleType._LIKE_OBSTACLE_FAIL == result_point_type)
						{
							running_action_function = likeObstacleFail;
						}
						else
						{
							if (hurdleType._LIKE_OBSTACLE_SUCCESS == result_point_type)
							{
								running_action_function = likeObstacleSuccess;
							}
							else
							{
								if (hurdleType._LIKE_UPFLOOR_FAIL == result_point_type)
								{
									running_action_function = likeUpFloorFail;
								}
								else
								{
									if (hurdleType._LIKE_UPFLOOR_SUCCESS == result_point_type)
									{
										running_action_function = likeUpFloorSuccess;
									}
									else
									{
										if (hurdleType._LIKE_UPFLOOR_END == result_point_type)
										{
											running_action_function = upFloorEnd;
										}
										else
										{
											if (hurdleType._LIKE_UPFLOOR_FAIL_END == result_point_type)
											{
												running_action_function = upFloorFailEnd;
											}
											else
											{
												if (hurdleType._LIKE_TYPE3_TABLE_FAIL_BEFORE == result_point_type)
												{
													running_action_function = likeType3TableFailBefore;
												}
												else
												{
													if (hurdleType._LIKE_TYPE3_TABLE_SUCCESS_AFTER == result_point_type)
													{
														running_action_function = likeType3TableSuccessAfter;
													}
													else
													{
														if (hurdleType._LIKE_TYPE3_TABLE_FAIL_AFTER == result_point_type)
														{
															running_action_function = likeType3TableFailAfter;
														}
														else
														{
															if (hurdleType._LIKE_TYPE3_TABLE_SUCCESS_BEFORE == result_point_type)
															{
																running_action_function = likeType3TableSuccessBefore;
															}
															else
															{
																if (hurdleType._MISSION_SUCCESS == result_point_type)
																{
																	running_action_function = missionSuccess;
																}
																else
																{
																	if (hurdleType._MISSION_FAIL == result_point_type)
																	{
																		running_action_function = missionFail;
																	}
																	else
																	{
																		if (hurdleType._MISSION_LAST == result_point_type)
																		{
																			running_action_function = missionLastControll;
																		}
																		else
																		{
																			if (hurdleType._MISSION_FIRST_SUCCESS == result_point_type)
																			{
																				running_action_function = missionFirstSuccessControll;
																			}
																			else
																			{
																				if (hurdleType._MISSION_FIRST_FAIL == result_point_type)
																				{
																					running_action_function = missionFirstFailControll;
																				}
																				else
																				{
																					if (hurdleType._HURDLE_LINE == result_point_type)
																					{
																						running_action_function = hurdleLineControll;
																					}
																					else
																					{
																						if (hurdleType._HURDLE_LINE_END == result_point_type)
																						{
																							running_action_function = hurdleLineEndControll;
																						}
																						else
																						{
																							if (hurdleType._HOLD_BUTTEN_FAIL == result_point_type)
																							{
																								running_action_function = holdButtonFail;
																							}
																							else
																							{
																								if (hurdleType._HOLD_START == result_point_type)
																								{
																									running_action_function = holdOnSetting;
																								}
																								else
																								{
																									if (hurdleType._HOLD_END == result_point_type)
																									{
																										running_action_function = holdEndsettig;
																									}
																									else
																									{
																										if (hurdleType._MISSION_LAST_SUCCESS == result_point_type)
																										{
																											running_action_function = missionLastSuccess;
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Runs the selected handler immediately; this is the only place in the class that invokes
		// the stored delegate.
		running_action_function();
	}
	/// <summary>
	/// _STOP_MOVE only zeroes the speed. The item-inventory pair stops or restores speed and sends
	/// the matching notice. The hurdle states set hurdle_speed and pass the same state value on to
	/// setAdditionalAction. A state that matches no branch, such as _BULLET_TIME_MOVE, changes
	/// nothing here.
	/// </summary>
	public virtual void executeAdditionalAction(speedControlState action_type)
	{
		if (speedControlState._STOP_MOVE == action_type)
		{
			move_script.setSpeed(0f);
		}
		else
		{
			if (speedControlState._RESTORE_MOVE == action_type)
			{
				// runActionChange receives 0 before the stored speed is restored by the next call.
				enemy_script_sendMessage.runActionChange(0);
				move_script.restoreSpeed();
			}
			else
			{
				if (speedControlState._ITEM_INVENTORY_ACTIVITY == action_type)
				{
					// Speed drops to zero before the inventory notice. The
					// _ITEM_INVENTORY_DISABLED case below restores speed first, then sends its own
					// notice.
					move_script.setSpeed(0f);
					enemy_script_sendMessage.itemInventoryActivity();
				}
				else
				{
					if (speedControlState._ITEM_INVENTORY_DISABLED == action_type)
					{
						move_script.restoreSpeed();
						enemy_script_sendMessage.itemInventoryDisabled();
					}
					else
					{
						if (speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL == action_type)
						{
							// Each hurdle speed state from here on forces the fixed hurdle_speed
							// (400) and echoes its own state value to setAdditionalAction.
							move_script.setSpeed(hurdle_speed);
							enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE1_FAIL_WALL_SPEED_CONTROL);
						}
						else
						{
							if (speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL == action_type)
							{
								move_script.setSpeed(hurdle_speed);
								enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE1_SUCCESS_WALL_SPEED_CONTROL);
							}
							else
							{
								if (speedControlState._TYPE1_FAIL_OBSTACLE_SPEED_CONTROL == action_type)
								{
									move_script.setSpeed(hurdle_speed);
									enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE1_FAIL_OBSTACLE_SPEED_CONTROL);
								}
								else
								{
									if (speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL == action_type)
									{
										move_script.setSpeed(hurdle_speed);
										enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL);
									}
									else
									{
										if (speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL == action_type)
										{
											move_script.setSpeed(hurdle_speed);
											enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE2_FAIL_UPFLOOR_SPEED_CONTROL);
										}
										else
										{
											if (speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL == action_type)
											{
												move_script.setSpeed(hurdle_speed);
												enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL);
											}
											else
											{
												if (speedControlState._MISSION_SUCCESS_EFFECT_CONTROL == action_type)
												{
													// The effect and mission-success states only forward
													// the state; the enemy's speed is left as it is.
													enemy_script_sendMessage.setAdditionalAction(speedControlState._MISSION_SUCCESS_EFFECT_CONTROL);
												}
												else
												{
													if (speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL == action_type)
													{
														// This is the only TYPE1/TYPE2/TYPE3 state that
														// leaves the speed untouched.
														enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE1_SUCCESS_ICE_SPEED_CONTROL);
													}
													else
													{
														if (speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL == action_type)
														{
															move_script.setSpeed(hurdle_speed);
															enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE1_FAIL_ICE_SPEED_CONTROL);
														}
														else
														{
															if (speedControlState._TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL == action_type)
															{
																move_script.setSpeed(hurdle_speed);
																enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL);
															}
															else
															{
																if (speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL == action_type)
																{
																	move_script.setSpeed(hurdle_speed);
																	enemy_script_sendMessage.setAdditionalAction(speedControlState._TYPE3_UPFLOOR_END_SPEED_CONTROL);
																}
																else
																{
																	if (speedControlState._MISSION_FAIL_EFFECT_CONTROL == action_type)
																	{
																		enemy_script_sendMessage.setAdditionalAction(speedControlState._MISSION_FAIL_EFFECT_CONTROL);
																	}
																	else
																	{
																		if (speedControlState._MISSION_SUCCESS_CONTROL == action_type)
																		{
																			enemy_script_sendMessage.setAdditionalAction(speedControlState._MISSION_SUCCESS_CONTROL);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// This handler and each handler below sends one fixed action name to
	/// enemyActionManager.executeAction and does nothing else. The ice pair uses type1 names.
	/// </summary>
	public virtual void likeIcegroundFail()
	{
		enemy_script_sendMessage.executeAction("type1_jump_fail");
	}
	public virtual void likeIcegroundSuccess()
	{
		enemy_script_sendMessage.executeAction("type1_jump_success");
	}
	/// <summary>
	/// Wall outcomes map to type5 names, with cancel for failure and jump for success.
	/// </summary>
	public virtual void likeWallFail()
	{
		enemy_script_sendMessage.executeAction("type5_cancel");
	}
	public virtual void likeWallSuccess()
	{
		enemy_script_sendMessage.executeAction("type5_jump");
	}
	/// <summary>
	/// Obstacle outcomes map to type2 names.
	/// </summary>
	public virtual void likeObstacleFail()
	{
		enemy_script_sendMessage.executeAction("type2_cancel");
	}
	public virtual void likeObstacleSuccess()
	{
		enemy_script_sendMessage.executeAction("type2_jump");
	}
	/// <summary>
	/// Up-floor outcomes map to type3 names.
	/// </summary>
	public virtual void likeUpFloorFail()
	{
		enemy_script_sendMessage.executeAction("type3_cancel");
	}
	public virtual void likeUpFloorSuccess()
	{
		enemy_script_sendMessage.executeAction("type3_success");
	}
	/// <summary>
	/// The up-floor end handlers are selected by _LIKE_UPFLOOR_END and _LIKE_UPFLOOR_FAIL_END.
	/// </summary>
	public virtual void upFloorEnd()
	{
		enemy_script_sendMessage.executeAction("up_floor_end");
	}
	public virtual void upFloorFailEnd()
	{
		enemy_script_sendMessage.executeAction("up_floor_fail_end");
	}
	/// <summary>
	/// The _LIKE_TYPE3_TABLE_* handlers send type5 names. Success and fail variants exist for both
	/// the before phase and the after phase.
	/// </summary>
	public virtual void likeType3TableFailBefore()
	{
		enemy_script_sendMessage.executeAction("type5_before_cancel");
	}
	public virtual void likeType3TableSuccessBefore()
	{
		enemy_script_sendMessage.executeAction("type5_before_success");
	}
	public virtual void likeType3TableSuccessAfter()
	{
		enemy_script_sendMessage.executeAction("type5_after_success");
	}
	public virtual void likeType3TableFailAfter()
	{
		enemy_script_sendMessage.executeAction("type5_after_fail");
	}
	/// <summary>
	/// From here on, the action name sent is the handler's own method name.
	/// </summary>
	public virtual void missionSuccess()
	{
		enemy_script_sendMessage.executeAction("missionSuccess");
	}
	public virtual void missionFail()
	{
		enemy_script_sendMessage.executeAction("missionFail");
	}
	public virtual void missionLastControll()
	{
		enemy_script_sendMessage.executeAction("missionLastControll");
	}
	public virtual void missionFirstSuccessControll()
	{
		enemy_script_sendMessage.executeAction("missionFirstSuccessControll");
	}
	public virtual void missionFirstFailControll()
	{
		enemy_script_sendMessage.executeAction("missionFirstFailControll");
	}
	public virtual void hurdleLineControll()
	{
		enemy_script_sendMessage.executeAction("hurdleLineControll");
	}
	public virtual void hurdleLineEndControll()
	{
		enemy_script_sendMessage.executeAction("hurdleLineEndControll");
	}
	/// <summary>
	/// Chosen by _HOLD_BUTTEN_FAIL, which end_collisiion sends when the "run" object touches its
	/// trigger while runaway is false.
	/// </summary>
	public virtual void holdButtonFail()
	{
		enemy_script_sendMessage.executeAction("holdButtonFail");
	}
	/// <summary>
	/// Selected by _HOLD_START. _HOLD_END selects holdEndsettig, whose action string keeps the
	/// method's spelling.
	/// </summary>
	public virtual void holdOnSetting()
	{
		enemy_script_sendMessage.executeAction("holdOnSetting");
	}
	public virtual void holdEndsettig()
	{
		enemy_script_sendMessage.executeAction("holdEndsettig");
	}
	/// <summary>
	/// Reached only through _MISSION_LAST_SUCCESS, which is the last branch of the changeAction
	/// chain.
	/// </summary>
	public virtual void missionLastSuccess()
	{
		enemy_script_sendMessage.executeAction("missionLastSuccess");
	}
	public virtual void Main()
	{
	}
}
