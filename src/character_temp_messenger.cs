/*
 * Sends talk-display commands to this object and every descendant through BroadcastMessage, so
 * receivers such as face_select (selectFace, setRestore) react without direct references.
 * DontRequireReceiver lets objects without a matching method be skipped instead of raising an
 * error.
 */
using UnityEngine;

[System.Serializable]
public class character_temp_messenger : MonoBehaviour
{
	/// <summary>
	/// Sends three separate broadcasts in a fixed order (face, text texture name, name text), each
	/// reaching every component whose method name matches exactly.
	/// </summary>
	public void TalkSetting(Material face, string text_texture, string Name_text)
	{
		gameObject.BroadcastMessage("selectFace", face, SendMessageOptions.DontRequireReceiver);
		gameObject.BroadcastMessage("chageTexture", text_texture, SendMessageOptions.DontRequireReceiver);
		gameObject.BroadcastMessage("NameChageTexture", Name_text, SendMessageOptions.DontRequireReceiver);
	}

	public void ChageMaterialText(Material material_change)
	{
		gameObject.BroadcastMessage("changeMaterialText", material_change, SendMessageOptions.DontRequireReceiver);
	}

	public void TextRestoreActive()
	{
		gameObject.BroadcastMessage("ActiveMaterial", SendMessageOptions.DontRequireReceiver);
	}

	public void ReStoreImage()
	{
		gameObject.BroadcastMessage("setRestore", SendMessageOptions.DontRequireReceiver);
	}
}
