/*
 * Declares the shared enumerations for the game: hurdle results, gesture outcome, game states,
 * effect kinds, speed-control commands, action steps and item numbers. Holds no logic. Unity
 * serializes enum fields by their integer value, so inserting or reordering members shifts what
 * already-saved fields point to.
 */
using UnityEngine;

/*********************************************
 * Type1
 ********************************************/

[System.Serializable]
public enum hurdleType
{
    /// <summary>
    /// Values run from 0 up to `_ITEM_SUCCESS_` at 25, each member one above the previous.
    /// </summary>
    _LIKE_ICE_SUCCESS=0,
    _LIKE_ICE_FAIL,
    _LIKE_OBSTACLE_SUCCESS,
    _LIKE_OBSTACLE_FAIL,
    _LIKE_WALL_SUCCESS,
    _LIKE_WALL_FAIL,

    /*********************************************
    * Type2
    ********************************************/
    _LIKE_UPFLOOR_SUCCESS,
    _LIKE_UPFLOOR_FAIL,
    _LIKE_UPFLOOR_END,
    _LIKE_UPFLOOR_FAIL_END,


    /*********************************************
    * Type3
    ********************************************/
    _LIKE_TYPE3_TABLE_FAIL_BEFORE,
    _LIKE_TYPE3_TABLE_SUCCESS_BEFORE,
    _LIKE_TYPE3_TABLE_FAIL_AFTER,
    _LIKE_TYPE3_TABLE_SUCCESS_AFTER,
    /*********************************************
     * 일자형
     ********************************************/
    _HURDLE_LINE,       
    _HURDLE_LINE_END,  
    _HOLD_BUTTEN_FAIL,
    _HOLD_START,
    _HOLD_END,
    _MISSION_SUCCESS,
    _MISSION_FAIL,
    _MISSION_LAST,
    _MISSION_FIRST_SUCCESS,
    _MISSION_LAST_SUCCESS,
    _MISSION_FIRST_FAIL,
    _ITEM_SUCCESS_,

}

/// <summary>
/// FAILED is 0, so an unset field of this type reads as FAILED.
/// </summary>
[System.Serializable]
public enum GESTURE_STATUS
{ 
    FAILED,
    SUCCESS,
}

/// <summary>
/// SAME is the only member, value 0.
/// </summary>
[System.Serializable]
public enum HurdleTypeCharacter
{
    SAME
}

/// <summary>
/// SAME is the only member, value 0, and is a distinct type from the character enum.
/// </summary>
[System.Serializable]
public enum HurdleTypeEnemy
{

    SAME
}

/*********************************************
 * 게임의 상태를 나타낸다
 ********************************************/
[System.Serializable]
public enum StateType
{
    /*********************************************
     * Type Common *
     ********************************************/
    STATE_RUN,
    /// <summary>
    /// STATE_RUN, just above, is 0 and so the default state; the members count up to STATE_HOLD at
    /// 36.
    /// </summary>
    STATE_TYPE1_JUMP,
    STATE_TYPE1_JUMPING,
    STATE_TYPE1_FAILING,
    STATE_TYPE1_CANCEL,
    /*********************************************
     * Type1 *
     ********************************************/
    STATE_TYPE2_JUMP_FAIL,
    STATE_TYPE2_JUMP_FAILING,
    STATE_TYPE2_JUMP_SUCCESS,
    STATE_TYPE2_JUMP_SUCCESSING,
    /*********************************************
     * Type2 *
     ********************************************/
    STATE_TYPE3_JUMP, 
    STATE_TYPE3_JUMPPING,
    STATE_TYPE3_JUMP_FAIL,
    STATE_TYPE3_JUMP_FAILING,
    /*********************************************
    * Type3 성공/실패/입력시전
    ********************************************/
    STATE_TYPE4_JUMP,          
    STATE_TYPE4_JUMPPING,    
    STATE_TYPE4_FAIL_JUMP,    
    STATE_TYPE4_FAIL_JUMPPING,
    /*********************************************
    * Type4 실패/입력시전 바텐
    ********************************************/
    STATE_LINE_ANIMATION,              

    STATE_TYPE5_JUMP_SUCCESS,
    STATE_TYPE5_JUMP_SUCCESSING,
    STATE_TYPE5_JUMP_FAIL,
    STATE_TYPE5_JUMP_FAILING,

    STATE_TYPE5_BEFORE_JUMP_SUCCESS,
    STATE_TYPE5_BEFORE_JUMP_SUCCESSING,
    STATE_TYPE5_BEFORE_JUMP_SUCCESSING_BULLETTIMING,
    STATE_TYPE5_BEFORE_JUMP_FAIL,
    STATE_TYPE5_BEFORE_JUMP_FAILING,
    STATE_TYPE5_BEFORE_JUMP_FAILING_BULLETTIMING,
    STATE_TYPE5_AFTER_JUMP_SUCCESS,
    STATE_TYPE5_AFTER_JUMP_FAIL,

    STATE_MISSION_SUCCESS,
    STATE_MISSION_FAIL,           
    STATE_MISSION_LAST_CONTROLL,
    STATE_MISSION_FIRST_CONTROLL,
    STATE_ITEM_SUCCESS,
    _LIKE_TIME3_RUN,
    STATE_HOLD
};

/// <summary>
/// Values run from ICE_EFFECT at 0 to LAST_EFFECT at 31, mostly in groups of four: success, second
/// success, fail and second fail.
/// </summary>
[System.Serializable]
public enum EffectType
{
    ICE_EFFECT,
    ICE_EFFECT_SECOND,
    ICE_EFFECT_FAIL,
    ICE_EFFECT_SECOND_FAIL,

    OBSTACLE_EFFECT,
    OBSTACLE_EFFECT_SECOND,
    OBSTACLE_EFFECT_FAIL,
    OBSTACLE_EFFECT_FAIL_SECOND,

    WALL_EFFECT,
    WALL_SECOND_EFFECT,
    WALL_FAIL_EFFECT,
    WALL_FAIL_SECOND_EFFECT,

    UPFLOOR_EFFECT,
    UPFLOOR_SECOND_EFFECT,
    UPFLOOR_FAIL_EFFECT,
    UPFLOOR_FAIL_SECOND_EFFECT,

    DOWNFLOOR_EFFECT,
    DOWNFLOOR_SECOND_EFFECT,
    DOWNFLOOR_FAIL_EFFECT,
    DOWNFLOOR_FAIL_SECOND_EFFECT,

    BEFORE_BULL_EFFECT,
    BEFORE_BULL_TWO_EFFECT,
    BEFORE_BULL_THREE_EFFECT,
    BEFORE_BULL_FOUR_EFFECT,

    BEFORE_BULL_FAIL_EFFECT,
    BEFORE_BULL_FAIL_TWO_EFFECT,
    BEFORE_BULL_FAIL_THREE_EFFECT,

    AFTER_BULL_EFFECT,
    AFTER_BULL_EFFECT_SECOND,

    AFTER_FAIL_BULL_EFFECT,
    AFTER_FAIL_BULL_EFFECT_SECOND,

    LAST_EFFECT
};

/// <summary>
/// `_STOP_MOVE` is 0 and therefore the default; `_BULLET_TIME_STOP` is 19.
/// </summary>
[System.Serializable]
public enum speedControlState
{
    _STOP_MOVE,
    _RESTORE_MOVE,
    _TYPE1_FAIL_WALL_SPEED_CONTROL,                // Type1 Fail on speed
    _TYPE1_SUCCESS_WALL_SPEED_CONTROL,        // Type1 Success on Speed
    _TYPE1_FAIL_OBSTACLE_SPEED_CONTROL,
    _TYPE1_SUCCESS_OBSTACLE_SPEED_CONTROL,

    _TYPE2_FAIL_UPFLOOR_SPEED_CONTROL,
    _TYPE2_SUCCESS_UPFLOOR_SPEED_CONTROL,
    _TYPE3_UPFLOOR_END_SPEED_CONTROL,                   
    _TYPE2_FAIL_UPFLOOR_END_SPEED_CONTROL,
    _MISSION_SUCCESS_EFFECT_CONTROL,
    _MISSION_SUCCESS_CONTROL,
    _MISSION_FAIL_EFFECT_CONTROL,

    _TYPE1_SUCCESS_ICE_SPEED_CONTROL,                // Type1 Success on Speed
    _TYPE1_FAIL_ICE_SPEED_CONTROL,
    _ALL_STOP_MOVE,                             // all object stop move
    _ITEM_INVENTORY_ACTIVITY,
    _ITEM_INVENTORY_DISABLED,
    _BULLET_TIME_MOVE,
    _BULLET_TIME_STOP
};

/// <summary>
/// Numbering starts at 1, so NEXTE_ACTION is 1 and WAIT_ACTION is 5; the default value 0 matches no
/// member.
/// </summary>
[System.Serializable]
public enum actionState{
    NEXTE_ACTION = 1,
    FIRST_ACTION,
    MIDDLE_ACTION,
    LAST_ACTION,
    WAIT_ACTION
}

/// <summary>
/// Explicitly starts at 0, so TYPE1_CHARACTER_HURDLE_SUCCESS is 6.
/// </summary>
[System.Serializable]
public enum itemNumber{
    TYPE1_ENEMY_FAIL_ITEM = 0,
    TYPE1_ENEMY_MOVE_STOP ,
    TYPE1_ENEMY_MOVE_DECREASE,
    TYPE2_CREASE_TIME,
    TYPE2_CREASE_POINT,
    TYPE1_CHARACTER_MOVE_SPEED_UP,
    TYPE1_CHARACTER_HURDLE_SUCCESS
}
