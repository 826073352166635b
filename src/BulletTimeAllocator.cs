/*
 * Runs one hurdle's timed sequence of gesture prompts. When the player's clip matches one of two
 * type6_before clips, Update calls showGesture, which instantiates the first prompt and a preview
 * of the next, and Update then lowers Time.timeScale. Each nextGesture call swaps in the following
 * pair. Outside always_success, missing a prompt's deadline of gesture_time / gestures.Length / 2
 * seconds plays the failure animation, and finishing the last prompt awards success_point and
 * plays the success animation. Both paths end in onGestureEnd, which restores time scale and
 * counters. Update also chooses the enemy's success or failure animation once the enemy reaches
 * its type6_before clips.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BulletTimeAllocator : MonoBehaviour {
public GameObject[] gestures;
public float success_point;
public bool always_success;
public float always_success_time;
public float gesture_time;
private enemy_gesture enemyGesture;
private float next_gui_size_x;
private float next_gui_size_y;
private float next_gui_position_x;
private float next_gui_position_y;
private float now_gui_position_x;
private float now_gui_position_y;
private GameObject actived_GUI_texture;
private GameObject actived_next_GUI_texture;
private float basic_time;
private int current_control_number;
private int current_gesture_number;
private bool is_active;
private int hurdle_type_number;
private float start_time;
private float time_for_always_success;
private manager_effect gesture_effect;
private game_sound_effect gesture_effect_sound;
private gesture_manager time_manager_script;
private char_move cha_player;
private GameObject gesture_collider;
public bool auto_distance;
private bool Activate;
public type3_player[] ani_player;
public type3_enemy[] ani_enemy;
private float timeScale;
private bool timeScaleSwitch;
private CharacterActionManager player_character;
private enemyActionManager enemy_character;
public uv_animation[] target_player_animation;
public uv_animation[] target_enemy_animation;
private BulletTimeAllocator allocator;
private int count_of_gestures;
private bool initialize;
private GameObject gesture_array;
private ResponseController character_response;
private bool first_allocator;
/// <summary>
/// Setting first_allocator makes the first Update switch off every ani_player and ani_enemy object;
/// OnEnable sets it again, so re-enabling the component repeats that step.
/// </summary>
public BulletTimeAllocator() {
first_allocator = true;
}
public virtual void onGestureEnd() {
UnityEngine.Time.timeScale = 1.0f;
// Clearing the switch here stops Update from reapplying the slowed scale after the scale has been
// restored to 1.
timeScaleSwitch = false;
restoreSetting();
Activate = false;
}
public virtual void Start() {
// If an ancestor has parent_utility, its getBrother replaces ani_player and ani_enemy with the
// children it finds, each placed at the index given by its getSuccess value.
this.gameObject.SendMessageUpwards("getBrother", this);
gesture_array = GameObject.Find("/UI/gesture_array");
// This loop indexes ani_enemy with ani_player's length, so ani_enemy needs at least as many
// entries.
for (int i = 0; i < ani_player.Length; i++) {
ani_player[i].gameObject.active = false;
ani_enemy[i].gameObject.active = false;
}
// Appending the instance ID makes the name unique, and each prompt receives this name through
// receiveGameObjectName.
this.gameObject.name = ((this.gameObject.name + "_") + this.GetInstanceID());
GameObject gesture_imformation;
gesture_imformation = GameObject.Find("gesture_manager");
time_manager_script = ((gesture_manager)(gesture_imformation.GetComponent(typeof(gesture_manager))));
time_manager_script.getCurrentGesturePosition(this);
time_manager_script.getNextPosition(this);
time_manager_script.getNextGesturSize(this);
GameObject sound_setting;
sound_setting = GameObject.Find("sound_manager");
gesture_effect_sound = ((game_sound_effect)(sound_setting.GetComponent(typeof(game_sound_effect))));
GameObject effect_setting;
effect_setting = GameObject.Find("effect_manager");
gesture_effect = ((manager_effect)(effect_setting.GetComponent(typeof(manager_effect))));
GameObject player_manager;
player_manager = GameObject.Find("CharacterManager");
cha_player = ((char_move)(player_manager.GetComponent(typeof(char_move))));
// Moves the object forward along local x by the distance the character covers in gesture_time. For
// example, 2 s at speed 5 moves it 10 units.
if (auto_distance) {
this.transform.Translate(((gesture_time * cha_player.getCharacterCurrentSpeed())), 0f, 0f);
}
GameObject enemy;
enemy = GameObject.Find("enemy_character");
enemyGesture = ((enemy_gesture)(enemy.GetComponent(typeof(enemy_gesture))));
enemy_character = ((enemyActionManager)(enemy.GetComponent(typeof(enemyActionManager))));
player_manager = GameObject.Find("character");
character_response = ((ResponseController)(player_manager.GetComponent(typeof(ResponseController))));
player_character = ((CharacterActionManager)(player_manager.GetComponent(typeof(CharacterActionManager))));
initialize = false;
}
public virtual void alsu(bool ok) {
always_success = ok;
}
public virtual void Awake() {
GameObject animation_object;
animation_object = GameObject.Find("/CharacterManager/character/type6_before_cancel");
target_player_animation[0] = ((uv_animation)(animation_object.GetComponent(typeof(uv_animation))));
animation_object = GameObject.Find("/CharacterManager/character/type6_before_success");
target_player_animation[1] = ((uv_animation)(animation_object.GetComponent(typeof(uv_animation))));
animation_object = GameObject.Find("/enemy_character/type6_before_cancel");
target_enemy_animation[0] = ((uv_animation)(animation_object.GetComponent(typeof(uv_animation))));
animation_object = GameObject.Find("/enemy_character/type6_before_success");
target_enemy_animation[1] = ((uv_animation)(animation_object.GetComponent(typeof(uv_animation))));
// The slowed scale is the current scale divided by twice the total gesture time. For example,
// three gestures with gesture_time 2 give 1 / (3 × 2 × 2) ≈ 0.083. An empty gestures array or a
// zero gesture_time divides by zero and gives infinity.
timeScale = ((UnityEngine.Time.timeScale / ((gestures.Length * gesture_time) * 2)));
}
public virtual void OnEnable() {
first_allocator = true;
}
public virtual void setCurrentPosition(gesturePosition position_) {
now_gui_position_x = position_.x;
now_gui_position_y = position_.y;
}
public virtual void setNextPosition(gesturePosition position_) {
next_gui_position_x = position_.x;
next_gui_position_y = position_.y;
}
public virtual void setNextSize(gestureSize size_) {
next_gui_size_x = size_.x;
next_gui_size_y = size_.y;
}
public virtual void Update() {
if (first_allocator) {
for (int j = 0; j < ani_player.Length; j++) {
ani_player[j].gameObject.active = false;
ani_enemy[j].gameObject.active = false;
}
first_allocator = false;
}
if (Activate) {
// In always_success mode, each prompt advances by itself always_success_time seconds after it was
// shown, and the basic_time deadline is not checked.
if (always_success) {
if (!((time_for_always_success + always_success_time) >= UnityEngine.Time.time)) {
nextGesture();
}
} else {
// basic_time is the current prompt's deadline. Once it has passed, both prompts are destroyed, the
// failure animation at ani_player[0] plays and the time scale is restored.
if (!(basic_time >= UnityEngine.Time.time)) {
UnityEngine.MonoBehaviour.DestroyImmediate(actived_GUI_texture.gameObject);
if (null != actived_next_GUI_texture) {
UnityEngine.MonoBehaviour.DestroyImmediate(actived_next_GUI_texture.gameObject);
}
character_response.FailHurdleEffect();
ani_player[0].gameObject.active = true;
onGestureEnd();
time_manager_script.GestureDisable();
}
}
}
// Prompts start only when the player's current clip has the same name as one of the type6_before
// clips found in Awake. initialize keeps showGesture to a single call, and only Start sets it back
// to false.
if ((player_character.getCurrentAnimation().name.Equals(target_player_animation[0].name)) || (player_character.getCurrentAnimation().name.Equals(target_player_animation[1].name))) {
if (!initialize) {
showGesture();
initialize = true;
timeScaleSwitch = true;
}
if (timeScaleSwitch) {
timeScaleSwitch = false;
// Lerp clamps its factor to 1, so once Time.time reaches a third of a second this sets the slowed
// scale outright. Clearing the switch first means it is applied on one frame only.
UnityEngine.Time.timeScale = UnityEngine.Mathf.Lerp(UnityEngine.Time.timeScale, timeScale, (UnityEngine.Time.time * 3));
}
} else {
// The enemy is judged only once, because after either enemy animation is activated this condition
// stays false while that object is active.
if (((enemy_character.getCurrentAnimation().name.Equals(target_enemy_animation[0].name)) || (enemy_character.getCurrentAnimation().name.Equals(target_enemy_animation[1].name))) && !ani_enemy[0].gameObject.active && !ani_enemy[1].gameObject.active) {
enemyGesture.gestureSuccessJudgment();
if (enemyGesture.getEnemySuccess()) {
ani_enemy[1].gameObject.active = true;
} else {
ani_enemy[0].gameObject.active = true;
}
}
}
}
public virtual void nextGesture() {
gesture_effect.ActivityEffect();
gesture_effect_sound.gestureSuccessSound();
UnityEngine.MonoBehaviour.DestroyImmediate(actived_GUI_texture.gameObject);
if (null != actived_next_GUI_texture) {
UnityEngine.MonoBehaviour.DestroyImmediate(actived_next_GUI_texture.gameObject);
}
// current_gesture_number counts the prompts already shown, so reaching gestures.Length here means
// the last prompt has just been completed.
if (current_gesture_number >= gestures.Length) {
time_manager_script.GestureDisable();
character_response.totalPlussPointSendCharacter(success_point);
character_response.SuccessHurdleEffect();
ani_player[1].gameObject.active = true;
onGestureEnd();
} else {
time_for_always_success = UnityEngine.Time.time;
// Each prompt gets half of an equal share of gesture_time. For example, 2 s over 4 gestures gives
// 0.25 s.
basic_time = ((UnityEngine.Time.time + ((gesture_time / gestures.Length) / 2)));
time_manager_script.GestureActivity((((gesture_time / gestures.Length) / 2)));
time_manager_script.NextGesutreEffect();
// Both prompt objects were destroyed above, so the prompt that was only previewed is created again
// here at the current position.
actived_GUI_texture = ((GameObject)(UnityEngine.Object.Instantiate(gestures[current_gesture_number], new UnityEngine.Vector3(now_gui_position_x, now_gui_position_y, 130), UnityEngine.Quaternion.identity)));
actived_GUI_texture.transform.parent = (gesture_array.transform);
actived_GUI_texture.gameObject.SendMessage("receiveGameObjectName", this.gameObject.name);
current_gesture_number++;
if (current_gesture_number < gestures.Length) {
actived_next_GUI_texture = ((GameObject)(UnityEngine.Object.Instantiate(gestures[current_gesture_number], new UnityEngine.Vector3(next_gui_position_x, next_gui_position_y, 130), UnityEngine.Quaternion.identity)));
actived_next_GUI_texture.transform.parent = (gesture_array.transform);
actived_next_GUI_texture.transform.localScale += new UnityEngine.Vector3(next_gui_size_x, next_gui_size_y, 0);
UnityEngine.Behaviour effect_life_script;
// The preview's behavior is looked up by the prefab's name, so each prefab needs a component type
// of that name. Disabling it keeps the preview's script from running.
effect_life_script = ((UnityEngine.Behaviour)(actived_next_GUI_texture.GetComponent(gestures[current_gesture_number].name)));
effect_life_script.enabled = false;
}
}
}
public virtual void showGesture() {
Activate = true;
time_manager_script.GestureActivity((((gesture_time / gestures.Length) / 2)));
actived_GUI_texture = ((GameObject)(UnityEngine.Object.Instantiate(gestures[current_gesture_number], new UnityEngine.Vector3(now_gui_position_x, now_gui_position_y, 130), UnityEngine.Quaternion.identity)));
actived_GUI_texture.transform.parent = (gesture_array.transform);
actived_GUI_texture.gameObject.SendMessage("receiveGameObjectName", this.gameObject.name);
is_active = true;
basic_time = ((UnityEngine.Time.time + ((gesture_time / gestures.Length) / 2)));
current_gesture_number++;
if (gestures.Length > current_gesture_number) {
actived_next_GUI_texture = ((GameObject)(UnityEngine.Object.Instantiate(gestures[current_gesture_number], new UnityEngine.Vector3(next_gui_position_x, next_gui_position_y, 130), UnityEngine.Quaternion.identity)));
actived_next_GUI_texture.transform.parent = (gesture_array.transform);
actived_next_GUI_texture.transform.localScale += new UnityEngine.Vector3(next_gui_size_x, next_gui_size_y, 0);
UnityEngine.Behaviour effect_life_script;
effect_life_script = ((UnityEngine.Behaviour)(actived_next_GUI_texture.GetComponent(gestures[current_gesture_number].name)));
effect_life_script.enabled = false;
}
start_time = UnityEngine.Time.time;
time_for_always_success = UnityEngine.Time.time;
}
public virtual void restoreSetting() {
// Resetting the counters means the next run starts again from the first prompt; onGestureEnd calls
// this.
current_control_number = 0;
current_gesture_number = 0;
}
}
