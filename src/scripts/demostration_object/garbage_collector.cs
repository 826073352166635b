/*
 * Forces a garbage collection in a physics step once more than collect_frequently seconds of fixed
 * time have passed since the last collection; the negative start time lets the first steps
 * qualify.
 */
using UnityEngine;

//ゴミ掃除のスクリプト
[System.Serializable]
public class garbage_collector : MonoBehaviour {
	//掃除前の時間
	private float collect_time;

	//掃除の頻度
	public int collect_frequently;

	// Use this for initialization
	void Start () {
		collect_time = -(Time.fixedTime + 100);
	}

	void FixedUpdate () {
		//フレーム事にゴミの確認
		if(Time.fixedTime - collect_time > collect_frequently){
			collect_time = Time.fixedTime;
			System.GC.Collect();
		}
			
	}
}
