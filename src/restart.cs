/*
 * Shows a restart button only after buttonActivity has been called; pressing it loads the "intro"
 * scene.
 */
using UnityEngine;

[System.Serializable]
public class restart : MonoBehaviour
{
	private bool button_activity;

	public void OnGUI()
	{
		if (button_activity && GUI.Button(new Rect(0f, 20f, 100f, 100f), "restart"))
		{
			Application.LoadLevel("intro");
			button_activity = false;
		}
	}

	public void buttonActivity()
	{
		button_activity = true;
	}
}
