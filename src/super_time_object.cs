using UnityEngine;

[System.Serializable]
public class super_time_object : MonoBehaviour
{
	public float position_x;
	public float position_y;
	public float position_z;
	private float secondDecrement;
	private bool active_update;
	private float fixed_size_x;
	private float wait_position = 1000;

	public void activeTimeBar(float second)
	{
		secondDecrement = fixed_size_x / second;
		transform.position = new Vector3(position_x, position_y, position_z);
		Quaternion rotation = transform.localRotation;
		rotation.z = 0;
		transform.localRotation = rotation;
		active_update = true;
	}

	public void Start()
	{
		transform.position = new Vector3(wait_position, 0f, 0f);
		fixed_size_x = 0.9f;
	}

	public void FixedUpdate()
	{
		if (active_update)
		{
			float step = Time.fixedDeltaTime * secondDecrement;
			Quaternion rotation = transform.localRotation;
			rotation.z = transform.localRotation.z + step;
			transform.localRotation = rotation;
			if (transform.localRotation.z >= fixed_size_x)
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
