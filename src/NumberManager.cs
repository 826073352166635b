/*
 * Drives a row of child select_number digits so together they show one integer, right-aligned,
 * with the leading slots either hidden or showing 0. Awake collects the digits in
 * GetComponentsInChildren order and applies the starting value. SetNumber and SetEnable both index
 * numScr, so they need Awake to have run first.
 */
using UnityEngine;

public class NumberManager : MonoBehaviour
{
	public int number;
	public bool init_setting;
	public bool zero_hide=true;
	select_number[] numScr;
	public bool enable_switch;
	/// <summary>
	/// Guards Awake so the child lookup and the initial value run only once.
	/// </summary>
	bool init=true;
	void Awake(){
		if(init){
			System.Array arr=GetComponentsInChildren(typeof(select_number));
			int i=0;
			numScr=new select_number[arr.Length];
			for(int k=0;(k < arr.Length);k++){
				numScr[k]=(select_number)arr.GetValue(k);
			}
			// With init_setting on, the display starts at 0 whatever number holds.
			if(init_setting){
				SetNumber(0);
				SetEnable(enable_switch);
			}else{
				SetNumber(number);
				SetEnable(enable_switch);
			}
			init=false;
		}
	}
    public void SetNumber(int _number)
    {
		number = _number;
		char[] n = number.ToString().ToCharArray();
		int maxDigit=n.Length;
		if(maxDigit>numScr.Length)
			Debug.LogError("숫자는"+numScr.Length+"자리 이하만 됩니다.");
		else{
			// Digits fill from the last slot backward: with three slots and 42, numScr[2] gets 2,
			// numScr[1] gets 4, and numScr[0] is left as a leading slot.
			for(int i=0;i<n.Length;i++)
			{
				numScr[(numScr.Length-1)-i].gameObject.renderer.enabled=true;
				numScr[(numScr.Length-1)-i].SetNumber(int.Parse(n[(maxDigit-1)-i].ToString()));
			}
			
			//0숨김
			if(zero_hide){
				for(int i=0;i<numScr.Length-n.Length;i++){
					numScr[i].gameObject.renderer.enabled=false;
				}		
		
			}else{
				for(int i=0;i<numScr.Length-n.Length;i++){
					numScr[i].gameObject.renderer.enabled=true;
					numScr[i].SetNumber(0);
				}	
			}
		}
    }  
	public void SetNumber(string _number)
    {
		number = int.Parse(_number);
		// Values below 10 get a leading zero, so "5" fills two slots as 05.
		if(10>number)
			_number="0"+_number;		
		char[] n = _number.ToCharArray();
		int maxDigit=n.Length;
		if(maxDigit>numScr.Length)
			Debug.LogError("숫자는"+numScr.Length+"자리 이하만 됩니다.");
		else{
			for(int i=0;i<n.Length;i++)
			{
				numScr[(numScr.Length-1)-i].gameObject.renderer.enabled=true;
				numScr[(numScr.Length-1)-i].SetNumber(int.Parse(n[(maxDigit-1)-i].ToString()));
			}
			
			//0숨김
			if(zero_hide){
				for(int i=0;i<numScr.Length-n.Length;i++){
					numScr[i].gameObject.renderer.enabled=false;
				}		
		
			}else{
				for(int i=0;i<numScr.Length-n.Length;i++){
					numScr[i].gameObject.renderer.enabled=true;
					numScr[i].SetNumber(0);
				}	
			}
		}
    }  
	public void SetEnable(bool _enable){
		for (int i = 0; i < numScr.Length; i++) {
			numScr [i].gameObject.renderer.enabled = _enable;
		}

	}
}
