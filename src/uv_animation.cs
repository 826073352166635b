/*
 * Plays a sprite-sheet animation by moving the main texture offset of this renderer's material
 * across a grid of tiles. Awake scales the texture down to one tile, can resize the transform to
 * that tile's pixel size, and turns the 1-based start indices into 0-based ones. FixedUpdate then
 * advances one frame each time tickCounter reports that enough fixed time has passed. In loop mode
 * it restarts through ResetData, optionally after a pause; in single mode it stops on the final
 * frame and sets isAnimationEnd.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class uv_animation : MonoBehaviour
{
    public int frameprocess_per_second;

    public int MAX_FRAME_COUNT;

    public float tiling_x;

    public float tiling_y;

    public int xCount;

    public int yCount;

    public bool isLoop;

    public int ani_index_x;

    public int ani_index_y;

    public float wait_time;

    public bool wait;

    public bool fixed_size = false;

    bool isAnimationEnd = false;

    Material current_material;

    float animationProcessTime;

    Vector2 aniOffset = Vector2.zero;

    int saved_ani_index_x;

    int saved_ani_index_y;

    /// <summary>
    /// Counts frames shown, starting at 1. Exceeding MAX_FRAME_COUNT ends the animation or restarts
    /// the loop.
    /// </summary>
    int realFrameCount = 1;

    bool first_start_init = true;

    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    static float oldSpeed;

    /// <summary>
    /// Cleared while a loop coroutine waits out wait_time, so coroutines started in later physics
    /// steps skip the frame step until the wait is over.
    /// </summary>
    bool stop_wait = true;
    
    public virtual void Awake()
    {
        // Guards the setup so its index decrements run only once per component.
        if(first_start_init)
        {
            // Tiling sets the part of the texture one tile covers, e.g. 0.25 by 0.25 shows a
            // quarter of the width and height.
            renderer.material.SetTextureScale("_MainTex",new Vector2(tiling_x,tiling_y));
        
        
	   		// With fixed_size false, the scale equals the tile's size in texture pixels, e.g. a
	   		// 512-pixel-wide texture with tiling_x 0.25 gives an x scale of 128.
	   		if(!fixed_size)
	   		{
            	float x = (renderer.material.GetTexture("_MainTex").width) * tiling_x;
				Vector3 scale_x = transform.localScale;
				scale_x.x = x;
				transform.localScale = scale_x;
			
   				float y = (renderer.material.GetTexture("_MainTex").height) * tiling_y;
				Vector3 scale_y = transform.localScale;
				scale_y.y = y;
				transform.localScale = scale_y;
	   		}
			// animation setting
			current_material = renderer.material;
			animationProcessTime = Time.fixedTime;
			// Inspector indices are 1-based. After the decrement, a start column of 1 maps to
			// offset 0 and a start column of 3 to 2 × tiling_x.
			ani_index_x --;
			ani_index_y --;
			// The 0-based start tile is kept so that ResetData and the row limit can refer back to
			// it.
			saved_ani_index_x = ani_index_x;
			saved_ani_index_y = ani_index_y;
			aniOffset.x = saved_ani_index_x * tiling_x;
			aniOffset.y = saved_ani_index_y * tiling_y;
			current_material.SetTextureOffset("_MainTex", aniOffset);
			isAnimationEnd = false;
			first_start_init = false;
		}
    }

    public virtual void FixedUpdate()
    {
	    // Loop mode starts a new coroutine on every step. Without a pending wait, each one runs to
	    // completion inside StartCoroutine, because it only yields at the wrap.
	    if(!isAnimationEnd)
            if(isLoop)
                StartCoroutine(processLoopAni());
            else
                processSingleAni();
    }

    public virtual IEnumerator processLoopAni()
    {
        if(tickCounter() && stop_wait == true)
        {
            realFrameCount ++;
            if(realFrameCount > MAX_FRAME_COUNT)
            {
                stop_wait= false;
                
                if(wait)
                    yield return new WaitForSeconds(wait_time);

                stop_wait = true;
                
                ResetData();
                yield break;
            }
            
            ani_index_x ++;
            // Passing the last column wraps to column 0 of the next row. Rows stop advancing at
            // the sheet's last row, so any extra frames repeat along that row.
            if(ani_index_x >= xCount)
            {
                ani_index_x = 0;
                if(ani_index_y < saved_ani_index_y + yCount -1)
                    ani_index_y ++;
                aniOffset.y = ani_index_y * tiling_y;
            }
            aniOffset.x = ani_index_x * tiling_x;
            current_material.SetTextureOffset("_MainTex", aniOffset);
        }
    }

    public virtual bool getAnimationEnd()
    {
        return isAnimationEnd;
    }
    
    public virtual void setSpeed(float spd)
    {
        // Truncates to whole frames per second, e.g. 7.9 becomes 7.
        frameprocess_per_second = (int)spd;
    }
    
    public virtual float getSpeed()
    {
        return frameprocess_per_second;
    }
    
    public virtual int getCurrentFrame()
    {
        return realFrameCount;
    }
    
    public virtual void ResetData()
    {
           // animation setting
           realFrameCount = 1;
           ani_index_y = saved_ani_index_y;
           ani_index_x = saved_ani_index_x;
           aniOffset.x = ani_index_x * tiling_x;
           aniOffset.y = ani_index_y * tiling_y;
           
           animationProcessTime = Time.fixedTime;
           current_material.SetTextureOffset("_MainTex", aniOffset);
           isAnimationEnd = false;
    }

    public virtual void processSingleAni() 
    {
        if(tickCounter())
        {
	        realFrameCount ++;
	        if(realFrameCount > MAX_FRAME_COUNT)
	        {
	            // Clamps the count and picks the final tile on the last row. The column is
	            // MAX_FRAME_COUNT's last decimal digit minus one, e.g. 23 gives 23 - 20 - 1 = 2.
	            realFrameCount = MAX_FRAME_COUNT;
	            ani_index_y = saved_ani_index_y + (yCount-1);
	            ani_index_x = MAX_FRAME_COUNT - (MAX_FRAME_COUNT/10* 10) - 1;
	
	            isAnimationEnd = true;
	            aniOffset.x = ani_index_x * tiling_x;
	            aniOffset.y = ani_index_y * tiling_y;
	        }
	        else
	        {
	            ani_index_x ++;
	            if(ani_index_x >= xCount)
	            {
	                ani_index_x = 0;
	                if(ani_index_y < saved_ani_index_y + yCount -1)
	                    ani_index_y ++;
	                aniOffset.y = ani_index_y * tiling_y;
	            }
	            aniOffset.x = ani_index_x * tiling_x;
	            current_material.SetTextureOffset("_MainTex", aniOffset);
	        }
	    }
    }

    public virtual bool tickCounter()
    {
        // With frameprocess_per_second at 10, a frame advances once more than 0.1 s of fixed time
        // has passed. A value of 0 makes the limit infinite, so nothing advances.
        if(Time.fixedTime - animationProcessTime > 1f/frameprocess_per_second)
        {
            animationProcessTime = Time.fixedTime;
            return true;
        }
        return false;
    }

    public virtual void Main() 
    {
    }
}
