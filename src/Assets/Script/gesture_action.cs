/*
 * Grows the attached object's x and y scale at a fixed rate per physics step, keeping the starting
 * y/x ratio, until x passes `max_size`. It then holds for `wait_time` seconds. Next it shrinks y
 * to zero over `end_time` seconds while x keeps widening, and finally destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class gesture_action : MonoBehaviour
{
    public float max_size;
    public float time;
    public float end_time;
    public float wait_time;

    float plus_scale;
    bool growing;
    float hide_scale;
    float save_time;

    float ratio;

    public gesture_action()
    {
        growing = true;
    }

    public void Start()
    {
        // Rate that carries x from its start to `max_size` in `time` seconds, e.g. x 1, `max_size`
        // 3 and `time` 2 give 1 unit per second.
        plus_scale = (max_size - transform.localScale.x) / time;
        ratio = transform.localScale.y / transform.localScale.x;
    }
    public void FixedUpdate()
    {
        if (growing == true)
        {
            float s = plus_scale * Time.fixedDeltaTime;
            transform.localScale = transform.localScale + new Vector3(s, s * ratio, 0);

            if (max_size < transform.localScale.x)
            {
                growing = false;
                // Rate that takes the current y to zero in `end_time` seconds, e.g. y 2 with
                // `end_time` 0.5 gives 4 per second.
                hide_scale = transform.localScale.y / end_time;
                // Inside FixedUpdate, Time.time returns the fixed time, so the wait check below
                // compares like with like.
                save_time = Time.fixedTime;
            }
        }
        else if (growing == false && wait_time <= (Time.time - save_time))
        {

            float s = hide_scale * Time.fixedDeltaTime;
            // Subtracting (-s, s, 0) adds s to x while taking s from y.
            transform.localScale = transform.localScale - new Vector3(-s, s, 0);

      
            if (0 < transform.localScale.y)
            {

            }
            else
            {
                // Clamps y to zero so no negative scale shows before the object is removed.
                Vector3 temp_size = transform.localScale;
                temp_size.y = 0.0f;
                transform.localScale = temp_size;
                Destroy(this.gameObject);
            }
        }
    }
}
