/*
 * Line-slide hurdle zone that the player crosses only while holding the hold button. Start
 * stretches the box to the distance covered in allocate_time at speed_line_hurdle. Entering
 * attaches a pulley, sets the line action and computes a stop height 254 units per floor below.
 * OnTriggerStay then moves the character vertically each physics step, and losing the hold sets
 * isGameOver, which FixedUpdate turns into the fail sequence. The enemy rides the same line with
 * no hold check.
 */
using System;
using UnityEngine;

[Serializable]
public class hold_check_area : MonoBehaviour
{
    /// <summary>
    /// When true, releasing the hold never fails the hurdle; it is set from the inspector or
    /// through alsu.
    /// </summary>
    public bool always_success;
    /// <summary>
    /// Seconds of hold the zone covers; Start multiplies it by speed_line_hurdle to get the
    /// collider width.
    /// </summary>
    public float allocate_time;
    /// <summary>
    /// Speed given to the background and the enemy on the line, and the factor that turns
    /// allocate_time into zone width.
    /// </summary>
    public float speed_line_hurdle;
    public float distance_x;
    public Transform pulley_enemy;
    public Transform pulley_character;
    /// <summary>
    /// Number of floors the line drops, 254 units each; the constructor defaults it to 2.
    /// </summary>
    public int floor;
    enemy_gesture enemyGesture;
    float basic_time;
    float start_time;
    game_sound_effect gesture_effect_sound;
    char_move cha_player;
    CharacterActionManager player_character;
    enemyActionManager enemy_character;
    hold_button holdButton;
    BackgroundManager background;
    float character_line_direction_y;
    float enemy_line_direction_y;
    /// <summary>
    /// Set by a trigger callback when the hold is lost, and consumed by the next FixedUpdate, which
    /// runs the fail sequence once.
    /// </summary>
    bool isGameOver;
    enemy_move enemy_speed_script;
    float end_stop_position;
    float end_stop_position_enemy;
    GameObject effect_hold;
    gesture_manager time_manager_script;
    GameObject sound_manager;
    GameObject player_temp;
    public int hurdle_point;
    GameObject touch_ui_finger;

    public hold_check_area()
    {
        floor = 2;
    }

    public virtual void Start()
    {
        sound_manager = GameObject.Find("/sound_manager");
        GameObject tempTimeManager = GameObject.Find("gesture_manager");
        time_manager_script = (gesture_manager)tempTimeManager.GetComponent(typeof(gesture_manager));
        GameObject tempBackground = GameObject.Find("background_manager");
        background = (BackgroundManager)tempBackground.GetComponent(typeof(BackgroundManager));
        GameObject tempPlayerObject = GameObject.Find("CharacterManager");
        cha_player = (char_move)tempPlayerObject.GetComponent(typeof(char_move));
        GameObject tempEnemy = GameObject.Find("enemy_character");
        enemyGesture = (enemy_gesture)tempEnemy.GetComponent(typeof(enemy_gesture));
        enemy_character = (enemyActionManager)tempEnemy.GetComponent(typeof(enemyActionManager));
        enemy_speed_script = (enemy_move)tempEnemy.GetComponent(typeof(enemy_move));
        player_temp = GameObject.Find("character");
        player_character = (CharacterActionManager)player_temp.GetComponent(typeof(CharacterActionManager));
        BoxCollider temp_box = GetComponent(typeof(BoxCollider)) as BoxCollider;
        // Zone width is the ground covered during the hold. For example, allocate_time 2 and
        // speed_line_hurdle 300 give a box 600 wide.
        float width_x = allocate_time * speed_line_hurdle;
        Vector3 temp_collider_size = temp_box.size;
        temp_collider_size.x = width_x;
        temp_box.size = temp_collider_size;
        // Shifts the object left by half the new width, e.g. 300 for a 600-wide box. For a box
        // centred on the object, the right edge then lands on the object's original x.
        float anchor_position_x = temp_box.transform.localPosition.x - temp_box.size.x / 2;
        Vector3 temp_position = temp_box.transform.localPosition;
        temp_position.x = anchor_position_x;
        temp_box.transform.localPosition = temp_position;
    }

    /// <summary>
    /// Caches the hold button, finger hint and line effect. holdButton is later set to null after a
    /// failure, which switches off the stay-time hold checks and the success branch on exit.
    /// </summary>
    public virtual void Awake()
    {
        effect_hold = GameObject.Find("/CharacterManager/character/line_effect");
        GameObject holdButtonTemp = GameObject.Find("/UI/hold_button");
        touch_ui_finger = GameObject.Find("/UI/hold_touch");
        holdButton = (hold_button)holdButtonTemp.GetComponent(typeof(hold_button));
    }

    public virtual void alsu(bool ok)
    {
        always_success = ok;
    }

    public virtual void setPoint(int point_)
    {
        hurdle_point = point_;
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        if ((col.tag).Equals("Player"))
        {
            // Starts the gesture timer for the same allocate_time that sized the zone.
            time_manager_script.GestureActivity(allocate_time);
            effect_hold.active = true;
            // The pulley is parented to the player at a fixed offset so it rides along;
            // OnTriggerExit hands it back to this object.
            pulley_character.parent = col.transform;
            pulley_character.localPosition = new Vector3(0, 244, -11);
            touch_ui_finger.SetActiveRecursively(true);
            GameObject tempCamera = GameObject.Find("/CharacterManager/Main Camera");
            view_move_camera character_camera = (view_move_camera)tempCamera.GetComponent(typeof(view_move_camera));
            background.setSpeed(speed_line_hurdle);
            ResponseController action_script = (ResponseController)col.gameObject.GetComponent(typeof(ResponseController));
            action_script.changeAction(hurdleType._HURDLE_LINE);
            // Slope of the line: distance_x across and 254 per floor down. After Normalize, y is
            // the vertical share. For example, distance_x 508 and floor 2 give (508, 508), so y is
            // about 0.707 and the camera moves at 0.707 of speed_line_hurdle.
            Vector2 distance = new Vector2(distance_x, 254 * floor);
            distance.Normalize();
            character_camera.ViewDownLine(distance.y * speed_line_hurdle, floor);
            character_line_direction_y = distance.y;
            end_stop_position = player_character.transform.localPosition.y - 254 * floor;
            // Not holding on entry fails at once unless always_success is set. The finger hint is
            // hidden, the button object is deactivated, holdButton is dropped, and FixedUpdate
            // does the rest.
            if (!holdButton.getHoldStatus() && !always_success)
            {
                touch_ui_finger.SetActiveRecursively(false);
                holdButton.active = false;
                isGameOver = true;
                holdButton = null;
            }

        }

        if ((col.tag).Equals("Enemy"))
        {
            pulley_enemy.parent = col.transform;
            pulley_enemy.localPosition = new Vector3(-14, 245, -11);
            enemy_speed_script.setSpeed(speed_line_hurdle);
            ResponseControllerEnemy action_script = (ResponseControllerEnemy)col.gameObject.GetComponent(typeof(ResponseControllerEnemy));
            action_script.changeAction(hurdleType._HURDLE_LINE);
            Vector2 distance_enemy = new Vector2(distance_x, 254 * floor);
            distance_enemy.Normalize();
            enemy_line_direction_y = distance_enemy.y;
            end_stop_position_enemy = enemy_character.transform.localPosition.y - 254 * floor;
        }

    }

    public virtual void OnTriggerStay(Collider col)
    {
        if ((col.tag).Equals("Player"))
        {
            // A null holdButton means the hurdle already failed, so the character is no longer
            // moved along the line.
            if (null != holdButton)
            {
                if (!holdButton.getHoldStatus() && !always_success)
                {
                    touch_ui_finger.SetActiveRecursively(false);
                    holdButton.active = false;
                    isGameOver = true;
                    holdButton = null;
                }
                else
                {
                    // Until the stop height is reached, y moves by the vertical share of this
                    // step's move distance. Once y is at or below end_stop_position, it is pinned
                    // there.
                    if (end_stop_position < player_character.transform.localPosition.y)
                    {
                        // The two minus signs cancel, so this adds character_line_direction_y
                        // times getCurrentMoveDistance(). For example, a direction of 0.707 and a
                        // move distance of 10 change y by 7.07.
                        float buff_y = player_character.transform.localPosition.y - character_line_direction_y * -cha_player.getCurrentMoveDistance();
                        Vector3 temp_position = player_character.transform.localPosition;
                        temp_position.y = buff_y;
                        player_character.transform.localPosition = temp_position;
                    }
                    else
                    {
                        Vector3 temp_position = player_character.transform.localPosition;
                        temp_position.y = end_stop_position;
                        player_character.transform.localPosition = temp_position;
                    }

                }

            }

        }
        else if ((col.tag).Equals("Enemy"))
        {
            // The enemy follows the same rule with its own direction, stop height and enemy_move
            // distance, and has no hold requirement.
            if (end_stop_position_enemy < enemy_character.transform.localPosition.y)
            {
                float buff_y = enemy_character.transform.localPosition.y - enemy_line_direction_y * -enemy_speed_script.getCurrentMoveDistance();
                Vector3 temp_position = enemy_character.transform.localPosition;
                temp_position.y = buff_y;
                enemy_character.transform.localPosition = temp_position;
            }
            else
            {
                Vector3 temp_position = enemy_character.transform.localPosition;
                temp_position.y = end_stop_position_enemy;
                enemy_character.transform.localPosition = temp_position;
            }

        }

    }

    public virtual void FixedUpdate()
    {
        // Runs once per failure. The flag is cleared below, so the sound, UI shutdown, hold-fail
        // actions, camera move and gameOver(3) are not repeated on later steps.
        if (isGameOver)
        {
            sound_manager.SendMessage("lineGameOverSound");
            GameObject ui_object = GameObject.Find("/UI");
            ui_object.SendMessage("OnHoldButton", false);
            gameObject.transform.parent.SendMessage("DeleteUi");
            time_manager_script.GestureDisable();
            GameObject player = GameObject.Find("character");
            ResponseController action_script = (ResponseController)player.GetComponent(typeof(ResponseController));
            action_script.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
            action_script.executeAdditionalAction(speedControlState._STOP_MOVE);
            GameObject action_enemy = GameObject.Find("enemy_character");
            ResponseControllerEnemy action_script_enemy = (ResponseControllerEnemy)action_enemy.GetComponent(typeof(ResponseControllerEnemy));
            action_script_enemy.changeAction(hurdleType._HOLD_BUTTEN_FAIL);
            action_script_enemy.executeAdditionalAction(speedControlState._STOP_MOVE);
            GameObject camera = GameObject.Find("/CharacterManager/Main Camera");
            view_move_camera camera_script = (view_move_camera)camera.GetComponent(typeof(view_move_camera));
            camera_script.ViewUp(500, 400);
            isGameOver = false;
            GameObject effect_manager = GameObject.Find("effect_manager");
            effect_manager.SendMessage("gameOver", 3);
        }

    }

    public virtual void OnTriggerExit(Collider col)
    {
        // Leaving always hides the hold UI and the line effect and returns the pulley to this
        // object, whether or not the hurdle failed.
        if ((col.tag).Equals("Player"))
        {
            GameObject ui_object = GameObject.Find("/UI");
            ui_object.SendMessage("OnHoldButton", false);
            GameObject effect = GameObject.Find("/CharacterManager/character/line_effect");
            effect.active = false;
            pulley_character.parent = this.gameObject.transform;
            touch_ui_finger.SetActiveRecursively(false);
            sound_manager.SendMessage("lineSuceessSound");
            // Only a hurdle that never failed reaches here. Points are awarded if the hold is
            // still on or always_success is set; otherwise the line still ends, but without
            // points.
            if (null != holdButton)
            {
                if (holdButton.getHoldStatus() || always_success)
                {
                    player_temp.SendMessage("SuccessHurdleEffect");
                    col.gameObject.SendMessage("totalPlussPointSendCharacter", hurdle_point);
                    holdButton.active = false;
                }

                ResponseController action_script = (ResponseController)col.gameObject.GetComponent(typeof(ResponseController));
                action_script.changeAction(hurdleType._HURDLE_LINE_END);
                Vector3 character_end_update = player_character.transform.localPosition;
                // Snaps the character to the stop height in case the last stay step left it above.
                character_end_update.y = end_stop_position;
                player_character.transform.localPosition = character_end_update;
                gameObject.transform.parent.SendMessage("DeleteUi");
                time_manager_script.GestureDisable();
            }

        }
        else if ((col.tag).Equals("Enemy"))
        {
            // The enemy gets the pulley back, the line-end action, and the same snap to its stop
            // height.
            pulley_enemy.parent = this.gameObject.transform;
            ResponseControllerEnemy action_script = (ResponseControllerEnemy)col.gameObject.GetComponent(typeof(ResponseControllerEnemy));
            action_script.changeAction(hurdleType._HURDLE_LINE_END);
            Vector3 enemy_end_update = enemy_character.transform.localPosition;
            enemy_end_update.y = end_stop_position_enemy;
            enemy_character.transform.localPosition = enemy_end_update;
        }

    }
}
