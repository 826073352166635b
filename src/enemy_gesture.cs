/*
 * Holds an enemy's gesture success chance. gestureSuccessJudgment rolls it into a stored bool that
 * hurdles read. The chance can be overridden, and restoreProbability returns it to the value it
 * had at Start.
 */
using UnityEngine;
using System;
[System.Serializable]
public class enemy_gesture : MonoBehaviour {
public float success_probability;
	bool success_judgment;
	int success_count;
	float define_success;
	void Start(){
		define_success = success_probability;
	}
	public void gestureSuccessJudgment(){
		// With int arguments, Range excludes the maximum, so the roll is 1 to 99 and becomes 0.01
		// to 0.99. A chance of 1 always succeeds and 0 never does; a chance of 0.3 succeeds on 30
		// of the 99 values.
		float judgment_number = UnityEngine.Random.Range(1, 100);
		judgment_number *= 0.01f;
		if(success_probability >= judgment_number)success_judgment = true;
		else success_judgment = false;
	}
	public void setSuccessProbability(float set_probavility) {
		success_probability = set_probavility;
	}

	public void restoreProbability() {
		success_probability = define_success;
	}
	public bool getEnemySuccess(){
 		return success_judgment;
	}
	public int getSuccessCount(){
		return success_count;
	}
	public void setSuccessCount(int count){
		success_count = count;
	}
}
