/*
 * Same face swap as face_select, but the default material is captured in Awake, before any Start
 * runs.
 */
using UnityEngine;

[System.Serializable]
public class left_face_select : MonoBehaviour
{
	private Material default_face;

	public void Awake()
	{
		default_face = renderer.material;
	}

	public void selectFace(Material face_material)
	{
		renderer.material = face_material;
	}

	public void setRestore()
	{
		renderer.material = default_face;
	}
}
