/*
 * Relays one hurdle's outcome to the scripts under its object and to the object named character.
 * choiceHurdle turns a result string into broadcasts that arm the matching point scripts and stop
 * points, then sends the matching hurdle effect to the character. The other methods forward
 * gesture requests, points and resets in the same broadcast style.
 */
using UnityEngine;

[System.Serializable]
public class HurdleCenter : MonoBehaviour {
private int current_point;
private GameObject character_;
public virtual void Start() {
character_ = GameObject.Find("character");
}
/// <summary>
/// The strings are compared exactly, and any value other than the four handled here does nothing.
/// The two After results only broadcast and send no effect to the character.
/// </summary>
public virtual void choiceHurdle(System.String result_type) {
if ("fail" == result_type) {
this.gameObject.BroadcastMessage("allowFailPointResponse", SendMessageOptions.DontRequireReceiver);
this.gameObject.BroadcastMessage("allowFailStopPointResponse", SendMessageOptions.DontRequireReceiver);
character_.SendMessage("FailHurdleEffect");
} else {
if ("success" == result_type) {
this.gameObject.BroadcastMessage("allowSuccessPointResponse", SendMessageOptions.DontRequireReceiver);
this.gameObject.BroadcastMessage("allowSuccessStopPointResponse", SendMessageOptions.DontRequireReceiver);
character_.SendMessage("SuccessHurdleEffect");
} else {
if ("failAfter" == result_type) {
this.gameObject.BroadcastMessage("failAfterResponse", SendMessageOptions.DontRequireReceiver);
} else {
if ("successAfter" == result_type) {
this.gameObject.BroadcastMessage("successAfterResponse", SendMessageOptions.DontRequireReceiver);
}
}
}
}
}
public virtual void requestGestureTime(GameObject receiver_object) {
this.gameObject.BroadcastMessage("getGestureTime", receiver_object, SendMessageOptions.DontRequireReceiver);
}
public virtual void sendHurdleCenterToReceiver(GameObject charcter_object) {
charcter_object.SendMessage("setCollidedHurdleCenter", this.gameObject);
}
public virtual void showControl(int hurdle_number) {
this.gameObject.BroadcastMessage("showGesture", hurdle_number);
}
public virtual void getScript(GestureAllocator return_script) {
HurdleCenter hurdleCenter_script;
hurdleCenter_script = ((HurdleCenter)(this.gameObject.GetComponent(typeof(HurdleCenter))));
return_script.superScript(hurdleCenter_script);
}
public virtual void pointSave(float point_) {
// The cast truncates toward zero, so 12.9 becomes 12 before it is sent.
current_point = ((int)(point_));
character_.SendMessage("totalPlussPointSendCharacter", current_point);
}
public virtual void restoreGesture() {
// The counters are reset before completeGestureAction is broadcast, and that second broadcast uses
// Unity's default of requiring a receiver.
this.gameObject.BroadcastMessage("restoreSetting", SendMessageOptions.DontRequireReceiver);
this.gameObject.BroadcastMessage("completeGestureAction");
}
}
