using System;
using UnityEngine;

[Serializable]
public class hold_button : MonoBehaviour
{
    bool isHold;
    bool start;

    public virtual void Update()
    {
        isHold = false;
        if (Input.touchCount > 0)
        {
            Touch up = Input.GetTouch(0);
            if ((TouchPhase.Began) == up.phase)
            {
                isHold = true;
                start = true;
            }
            else if ((TouchPhase.Stationary) == up.phase)
            {
                if (start)
                {
                    isHold = true;
                }

            }
            else if ((TouchPhase.Moved) == up.phase)
            {
                if (start)
                {
                    isHold = true;
                }

            }
            else if ((TouchPhase.Ended) == up.phase)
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
