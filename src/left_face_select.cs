using UnityEngine;

[System.Serializable]
public class left_face_select : MonoBehaviour
{
	private Material default_face;

	public void Awake()
	{
		default_face = renderer.material;
	}

	public void selectFace(Material image_id)
	{
		renderer.material = image_id;
	}

	public void setRestore()
	{
		renderer.material = default_face;
	}
}
