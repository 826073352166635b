/*
 * Shows one fixed rectangle of a texture atlas on this renderer, with no animation. The atlas is
 * treated as a grid of 10 × tiling_count cells per side, and width, height, left and top are given
 * in those cells, left and top counting from 1. The transform is scaled to the rectangle's size in
 * texture pixels.
 */
using System;

using UnityEngine;

[Serializable]
public class uv_object : MonoBehaviour
{
    public int tiling_count;

    public int width;

    public int height;

    public int left;

    public int top;


    Material current_material;

    Vector2 imageOffset = Vector2.zero;

    public virtual void Start()
    {
	    current_material = renderer.material;
	    const float size = 0.1f;

	    // For example, tiling_count 2 gives 0.05 per cell. A width of 3 then shows 0.15 of the
	    // texture, and on a 1024-pixel-wide texture the x scale becomes 153.6.
	    float normal_size = size / tiling_count;
	    current_material.SetTextureScale("_MainTex", new Vector2(normal_size*width, normal_size*height));
	    
	    float x = (current_material.GetTexture("_MainTex").width) * normal_size * width;
		Vector3 scale_x = transform.localScale;
		scale_x.x = x;
		transform.localScale = scale_x;
	
		float y = (current_material.GetTexture("_MainTex").height) * normal_size * height;
		Vector3 scale_y = transform.localScale;
		scale_y.y = y;
		transform.localScale = scale_y;
	    
        // animation setting
        left--;
        top--;
        imageOffset.x = left * normal_size;
        imageOffset.y = top * normal_size;
        current_material.SetTextureOffset("_MainTex", imageOffset);

    }

    public virtual void Main() 
    {
    }
}
