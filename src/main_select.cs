/*
 * Click-driven menu entry that slides horizontally between its start x and start x plus
 * move_max_position_x. Update reads clicks and starts a slide, reversing move_speed's sign so
 * successive slides alternate direction. moveAction then runs every frame until x passes either
 * bound, where it clamps and sets the texture: select_texture at the far end, or the texture saved
 * when the slide began back at the start. A click on this entry while it rests at the far end
 * sends the scene-change messages instead.
 */
using UnityEngine;

[System.Serializable]
public class main_select : MonoBehaviour
{
	public float move_speed = 1;
	public float move_max_position_x = 3;
	public Texture2D move_texture;
	public Texture2D select_texture;
	public GameObject action_manager;
	public GameObject sound_manager;
	private bool move_activity;
	private float fixed_position_x;
	private Texture2D temp_texture;

	public void Start()
	{
		fixed_position_x = transform.position.x;
	}

	public void Update()
	{
		// Clicks are ignored while Time.timeScale is 0.
		if (Input.GetMouseButtonDown(0) && Time.timeScale != 0)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit = default(RaycastHit);
			if (!move_activity)
			{
				if (Physics.Raycast(ray, out hit, 27f))
				{
					if (hit.collider.name == gameObject.name)
					{
						// Not at the far end yet: start a slide and save the current texture so
						// the return slide can restore it.
						if (transform.position.x != fixed_position_x + move_max_position_x)
						{
							move_activity = true;
							temp_texture = (Texture2D)renderer.material.mainTexture;
							renderer.material.mainTexture = move_texture;
							move_speed *= -1;
							sound_manager.SendMessage("SelectSound");
						}
						else
						{
							// Already at the far end, so a second click picks this entry and sends
							// its object name as the next scene name.
							sound_manager.SendMessage("NextSceneSound");
							action_manager.SendMessage("NextSceneName", gameObject.name);
							action_manager.SendMessage("NextSceneFirstAction");
						}
					}
					else if (transform.position.x == fixed_position_x + move_max_position_x)
					{
						move_activity = true;
						renderer.material.mainTexture = move_texture;
						move_speed *= -1;
					}
				}
				else if (transform.position.x == fixed_position_x + move_max_position_x)
				{
					move_activity = true;
					renderer.material.mainTexture = move_texture;
					move_speed *= -1;
				}
			}
		}
		if (move_activity)
		{
			moveAction();
		}
	}

	public void moveAction()
	{
		transform.Translate(Time.deltaTime * move_speed, 0f, 0f);
		// Each clamp writes the exact bound, which the equality checks in Update rely on to detect
		// the far-end position.
		if (transform.position.x > fixed_position_x + move_max_position_x)
		{
			Vector3 position = transform.position;
			position.x = fixed_position_x + move_max_position_x;
			transform.position = position;
			renderer.material.mainTexture = select_texture;
			move_activity = false;
		}
		else if (transform.position.x < fixed_position_x)
		{
			Vector3 position = transform.position;
			position.x = fixed_position_x;
			transform.position = position;
			renderer.material.mainTexture = temp_texture;
			move_activity = false;
		}
	}
}
