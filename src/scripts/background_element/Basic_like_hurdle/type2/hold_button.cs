/*
 * Tracks whether the first touch is being held. Update recomputes isHold every frame, and the hold
 * zones read it through getHoldStatus.
 */
using System;
using UnityEngine;

[Serializable]
public class hold_button : MonoBehaviour
{
    bool isHold;
    bool start;

    public virtual void Update()
    {
        // Cleared every frame. A frame with no touch, with an Ended phase or with an unlisted
        // phase therefore reads as not held. Stationary and Moved count only after a Began has set
        // start.
        isHold = false;
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if ((TouchPhase.Began) == touch.phase)
            {
                isHold = true;
                start = true;
            }
            else if ((TouchPhase.Stationary) == touch.phase)
            {
                if (start)
                {
                    isHold = true;
                }

            }
            else if ((TouchPhase.Moved) == touch.phase)
            {
                if (start)
                {
                    isHold = true;
                }

            }
            else if ((TouchPhase.Ended) == touch.phase)
            {
                start = false;
            }

        }

    }

    public virtual bool getHoldStatus()
    {
        return isHold;
    }
}
