/*
 * Scrolls the material's main texture sideways each physics tick by scroll_speed * 0.001, wrapping
 * the offset to 0 once it reaches 1. setBackground pauses or resumes the scroll, and
 * NextSecenActionFade speeds it up by half.
 */
using UnityEngine;

[System.Serializable]
public class uv_scrolling : MonoBehaviour
{
	public float scroll_speed = 1f;
	private Vector2 current_offset = new Vector2(0f, 0f);
	private Material current_material;
	private bool update_judgment = true;

	public void Start()
	{
		current_material = renderer.material;
	}

	public void FixedUpdate()
	{
		if (update_judgment)
		{
			if (current_offset.x >= 1f)
			{
				current_offset.x = 0;
			}
			else
			{
				current_offset.x = current_offset.x + scroll_speed * 0.001f;
			}
			current_material.SetTextureOffset("_MainTex", current_offset);
		}
	}

	public void setSpeed(float speed_factor)
	{
		// This scales by 0.001 again, so the per-tick step becomes speed_factor * 0.000001, e.g.
		// 500 gives 0.0005.
		scroll_speed = speed_factor * 0.001f;
	}

	public void setBackground(bool judgment)
	{
		update_judgment = judgment;
	}

	public void NextSecenActionFade()
	{
		scroll_speed *= 1.5f;
	}
}
