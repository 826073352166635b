/*
 * On start, fetches the current Android activity from UnityPlayer's static `currentActivity` field
 * and calls its Java method `onAdHide` with no arguments.
 */
using UnityEngine;

[System.Serializable]
public class logo_ad : MonoBehaviour
{

   public logo_ad()
    {
    }

    public void Start()
    {
        AndroidJavaClass unityJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityJavaClass.GetStatic<AndroidJavaObject>("currentActivity");

        currentActivity.Call("onAdHide");
    }

}
