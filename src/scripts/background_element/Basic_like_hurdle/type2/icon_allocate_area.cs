/*
 * Zone placed ahead of a hold hurdle that starts the hold phase. Start shifts it forward by the
 * distance covered in the hold time plus the warning time, and places end_warning at the distance
 * covered in the hold time alone. When the player enters, it triggers the hurdle count, gesture
 * activity, finger hint, hold-button UI and hold-start action. When warning is set, it also plays
 * a warning animation and sound. An entering enemy only gets the hold-start action.
 */
using System;
using UnityEngine;

[Serializable]
public class icon_allocate_area : MonoBehaviour
{
    public bool warning;
    public float hold_button_time;
    public float hold_warning_time;
    public hold_warning_end end_warning;
    enemy_gesture enemyGesture;
    float basic_time;
    float start_time;
    game_sound_effect gesture_effect_sound;
    char_move cha_player;
    CharacterActionManager player_character;
    enemyActionManager enemy_character;
    gesture_change_texture hold_warning;
    gesture_manager gesture_manager_object;
    GameObject sound_manager;
    GameObject touch_ui_finger;

    public virtual void Start()
    {
        sound_manager = GameObject.Find("/sound_manager");
        GameObject tempPlayerObject = GameObject.Find("CharacterManager");
        cha_player = (char_move)tempPlayerObject.GetComponent(typeof(char_move));
        GameObject tempEnemy = GameObject.Find("enemy_character");
        enemyGesture = (enemy_gesture)tempEnemy.GetComponent(typeof(enemy_gesture));
        enemy_character = (enemyActionManager)tempEnemy.GetComponent(typeof(enemyActionManager));
        GameObject player = GameObject.Find("character");
        player_character = (CharacterActionManager)player.GetComponent(typeof(CharacterActionManager));
        // Translate moves in local space by default. For example, hold_button_time 1,
        // hold_warning_time 0.5 and a current speed of 200 move the zone 300 along its x.
        this.transform.Translate((hold_button_time + hold_warning_time) * cha_player.getCharacterCurrentSpeed(), 0, 0);
        // The warning end marker gets the hold-time distance only, which is 200 in the same
        // example.
        end_warning.SetPosition_warring_end(hold_button_time * cha_player.getCharacterCurrentSpeed());
        GameObject hold_warning_object = GameObject.Find("/UI/gesture_array/hold_warning");
        hold_warning = (gesture_change_texture)hold_warning_object.GetComponent(typeof(gesture_change_texture));
        GameObject tempGestureManager = GameObject.Find("/UI/gesture_manager");
        gesture_manager_object = (gesture_manager)tempGestureManager.GetComponent(typeof(gesture_manager));
    }

    public virtual void Awake()
    {
        // The finger hint is found in Awake, before any Start runs, and shown when the player
        // enters.
        touch_ui_finger = GameObject.Find("/UI/hold_touch");
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if ((col.tag).Equals("Player"))
        {
            GameObject hurdleTemp = GameObject.Find("/hurdle");
            hurdleTemp.SendMessage("hurdleCount");
            gesture_manager_object.SetgestureActivity(true);
            touch_ui_finger.SetActiveRecursively(true);
            GameObject tempPlayer = GameObject.Find("character");
            ResponseController action_script = (ResponseController)tempPlayer.GetComponent(typeof(ResponseController));
            // uiTouch goes to the parent hurdle object, and OnHoldButton true goes to the UI root.
            gameObject.transform.parent.SendMessage("uiTouch");
            GameObject ui_object = GameObject.Find("/UI");
            ui_object.SendMessage("OnHoldButton", true);
            action_script.changeAction(hurdleType._HOLD_START);
            if (warning)
            {
                hold_warning.GestureActivityAnimation(1);
                sound_manager.SendMessage("holdWarringSound");
            }

        }
        else if ((col.tag).Equals("Enemy"))
        {
            GameObject tempEnemyPlayer = GameObject.Find("enemy_character");
            ResponseControllerEnemy action_enemy_script = (ResponseControllerEnemy)tempEnemyPlayer.GetComponent(typeof(ResponseControllerEnemy));
            action_enemy_script.changeAction(hurdleType._HOLD_START);
        }

    }
}
