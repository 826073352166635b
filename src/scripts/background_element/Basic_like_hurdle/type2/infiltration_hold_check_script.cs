/*
 * Hold check for an infiltration stretch, where the player must keep holding the hold button
 * across the whole zone. Start widens the box to the distance covered in allocate_time at the
 * character's maximum speed. Entering fetches the hold button and fails at once if it is not held,
 * and each stay step fails as soon as the hold is released. A failure sets isGameOver, which
 * FixedUpdate turns into the fail sequence. Leaving while still holding awards hurdle_point.
 */
using System;
using UnityEngine;

[Serializable]
public class infiltration_hold_check_script : MonoBehaviour
{
    public bool always_success;
    public float allocate_time;
    enemy_gesture enemyGesture;
    float basic_time;
    float start_time;
    game_sound_effect gesture_effect_sound;
    char_move cha_player;
    CharacterActionManager player_character;
    enemyActionManager enemy_character;
    hold_button holdButton;
    BackgroundManager background;
    bool isGameOver;
    enemy_move enemy_speed_script;
    public int hurdle_point;

    public virtual void Start()
    {
        GameObject tempBackground = GameObject.Find("background_manager");
        background = (BackgroundManager)tempBackground.GetComponent(typeof(BackgroundManager));
        GameObject tempPlayerObject = GameObject.Find("CharacterManager");
        cha_player = (char_move)tempPlayerObject.GetComponent(typeof(char_move));
        GameObject tempEnemy = GameObject.Find("enemy_character");
        enemyGesture = (enemy_gesture)tempEnemy.GetComponent(typeof(enemy_gesture));
        enemy_character = (enemyActionManager)tempEnemy.GetComponent(typeof(enemyActionManager));
        enemy_speed_script = (enemy_move)tempEnemy.GetComponent(typeof(enemy_move));
        tempPlayerObject = GameObject.Find("character");
        player_character = (CharacterActionManager)tempPlayerObject.GetComponent(typeof(CharacterActionManager));
        BoxCollider temp_box = GetComponent(typeof(BoxCollider)) as BoxCollider;
        // Width uses the maximum speed. For example, allocate_time 1.5 and a maximum speed of 400
        // give 600, and the next lines shift the object left by half that, 300.
        float width_x = allocate_time * cha_player.getMaxSpeed();
        Vector3 temp_collider_size = temp_box.size;
        temp_collider_size.x = width_x;
        temp_box.size = temp_collider_size;
        float anchor_position_x = temp_box.transform.localPosition.x - temp_box.size.x / 2;
        Vector3 temp_position = temp_box.transform.localPosition;
        temp_position.x = anchor_position_x;
        temp_box.transform.localPosition = temp_position;
    }

    public virtual void setPoint(int point_)
    {
        hurdle_point = point_;
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if ((col.tag).Equals("Player"))
        {
            // Unlike the stay and exit checks, entry fetches the button fresh before testing the
            // hold.
            GameObject holdButtonTemp = GameObject.Find("/UI/hold_button");
            holdButton = (hold_button)holdButtonTemp.GetComponent(typeof(hold_button));
            if (!holdButton.getHoldStatus())
            {
                // A failure deactivates the button object and drops the reference, which stops the
                // checks in OnTriggerStay and the award in OnTriggerExit.
                holdButton.active = false;
                isGameOver = true;
                holdButton = null;
            }

        }

    }

    public virtual void OnTriggerStay(Collider col)
    {
        if ((col.tag).Equals("Player"))
        {
            if (null != holdButton)
            {
                if (!holdButton.getHoldStatus())
                {
                    holdButton.active = false;
                    isGameOver = true;
                    holdButton = null;
                }

            }

        }

    }

    public virtual void FixedUpdate()
    {
        // Runs once per failure. Both characters get the hold-fail action with movement stopped,
        // effect_manager gets gameOver(2), and the flag is cleared.
        if (isGameOver)
        {
            GameObject player = GameObject.Find("character");
            ResponseController action_script = (ResponseController)player.GetComponent(typeof(ResponseController));
            action_script.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
            action_script.executeAdditionalAction(speedControlState._STOP_MOVE);
            GameObject action_enemy = GameObject.Find("/enemy_character");
            ResponseControllerEnemy action_script_enemy = (ResponseControllerEnemy)action_enemy.GetComponent(typeof(ResponseControllerEnemy));
            action_script_enemy.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
            action_script_enemy.executeAdditionalAction(speedControlState._STOP_MOVE);
            GameObject effect_manager = GameObject.Find("effect_manager");
            effect_manager.SendMessage("gameOver", 2);
            print("gameover");
            isGameOver = false;
        }

    }

    public virtual void OnTriggerExit(Collider col)
    {
        if ((col.tag).Equals("Player"))
        {
            if (null != holdButton)
            {
                // Points go only to a player still holding at exit, and the button object is
                // deactivated in that case as well.
                if (holdButton.getHoldStatus())
                {
                    holdButton.active = false;
                    col.gameObject.SendMessage("totalPlussPointSendCharacter", hurdle_point);
                }

            }

        }

    }
}
