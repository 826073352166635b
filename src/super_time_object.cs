/*
 * Time-bar indicator kept out of view at x 1000 until activeTimeBar places it at the set position.
 * That call also zeroes the localRotation quaternion's z component and picks a rate so z climbs to
 * 0.9 over the given seconds. FixedUpdate adds the per-tick step and calls disableTimeBar, which
 * parks it again, once z reaches 0.9. The quaternion's raw z component is edited directly, not an
 * Euler angle.
 */
using UnityEngine;

[System.Serializable]
public class super_time_object : MonoBehaviour
{
	public float position_x;
	public float position_y;
	public float position_z;
	private float rotation_per_second;
	private bool active_update;
	private float max_rotation_z;
	private float wait_position = 1000;

	public void activeTimeBar(float second)
	{
		// E.g. 3 seconds gives 0.9 / 3 = 0.3 per second.
		rotation_per_second = max_rotation_z / second;
		transform.position = new Vector3(position_x, position_y, position_z);
		Quaternion rotation = transform.localRotation;
		rotation.z = 0;
		transform.localRotation = rotation;
		active_update = true;
	}

	public void Start()
	{
		transform.position = new Vector3(wait_position, 0f, 0f);
		max_rotation_z = 0.9f;
	}

	public void FixedUpdate()
	{
		if (active_update)
		{
			float step = Time.fixedDeltaTime * rotation_per_second;
			Quaternion rotation = transform.localRotation;
			rotation.z = transform.localRotation.z + step;
			transform.localRotation = rotation;
			if (transform.localRotation.z >= max_rotation_z)
			{
				disableTimeBar();
			}
		}
	}

	public void disableTimeBar()
	{
		transform.position = new Vector3(wait_position, 0f, 0f);
		active_update = false;
	}
}
