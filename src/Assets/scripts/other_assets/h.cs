/*
 * Plays a series of full-screen images with alpha fades, then loads a scene. Alpha rises to 1,
 * then falls back to 0. Each time it returns to 0 after a full rise, the next fadeOutTexture is
 * shown and the rise starts again. The first image is whatever the material starts with. After the
 * last texture, the title scene loads, or creadits when end_check is set.
 */
using UnityEngine;
using System;

[Serializable]
public class h :MonoBehaviour {

	
	// 描画深度
	public int drawDepth = -1000;
	// フェードに使われるテクスチャ
	public Texture2D[] fadeOutTexture;

	public bool end_check ;
	// フェードを書く時間
	public float fadeSpeed = 0.3f;
	
	// フェードインの「濃さ」を表す。0で透明、1で完全に不透明
	private float alpha = 0;
	
	// フェードの動作する方向、フェードインが1、フェードアウトが－１
	private int fadeDir = 1;
	
	private bool next_scene;
	
	private int scene_count;
	
	/// <summary>
	/// Alpha moves by fadeSpeed per second, so at 0.3 one rise or fall takes about 3.3 seconds.
	/// </summary>
	public void FixedUpdate(){
		// フェードインの動作によって「alpha」の値をfadeDir方向に調節する
		// fadeSpeedとタイム経過時間でスピードを調節
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		
		// alphaは0〜1に設定
		alpha = Mathf.Clamp01(alpha);

		// Only alpha changes; the material keeps its red, green and blue.
		renderer.material.color = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,alpha);
		// 画面が覆われた時に自動的にレベルを読み込む
		if(alpha >= 1){
			this.fadeIn();
			next_scene = true;
		}else if(alpha <= 0){

			// occur second action
			if(next_scene){
			
				// 最後の画像まで充電された時、タイトル画面でイタラクションを行う
				if(scene_count == fadeOutTexture.Length-1){
					// With 3 textures there are 3 fade cycles: counts 0 and 1 advance to the next
					// texture, and count 2 loads the scene.
					if(!end_check){
						Application.LoadLevel("title");
					}else{
						Application.LoadLevel("creadits");
					}
				}else{
					next_scene = false;
					fadeOut();
				
					// 次の画面の設定
					scene_count++;
					renderer.material.mainTexture = fadeOutTexture[scene_count];
					
				}
			}

		}
	}
	
	public void fadeIn(){
		// fadeDirを使ってフェードアウトを表現
		fadeDir = -1;
	}	
	
	public void fadeOut(){
		fadeDir = 1;
	}

	// フェードインとフェードアウトの表示を実際に走査
	public void Start () {
	
		alpha = 0 ;
		fadeOut();
	}
}
