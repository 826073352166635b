/*
 * At start, calls onAdHide on the current Android activity through the Java bridge. After that,
 * the first frame with exactly one newly begun touch reads the ending flag from share_data_object,
 * destroys that object, and loads the logo scene after the last ending or the title scene
 * otherwise.
 */
using System;

using UnityEngine;

[Serializable]
public class creadit_touch : MonoBehaviour
{
    public virtual void Start()
    {
        // The JNI bridge to the Unity player class works only in an Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
	    
	    AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
	    
	    jo.Call("onAdHide");
    }
    
    public virtual void Update() 
    {
	    if(Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began)
        {
            GameObject share_data_object = GameObject.Find("share_data_object");
            ending_check ending_check_script = (ending_check)share_data_object.GetComponent(typeof(ending_check));
            bool is_last_ending = ending_check_script.LastEndingCheck();
            // The flag is read before the destroy, since the component is unavailable once the
            // object is gone.
            Destroy(share_data_object);
            
            if(is_last_ending)
                Application.LoadLevel("logo");
            else
                Application.LoadLevel("title");
        }
    }
    
    public virtual void Main() 
    {
    }
}
