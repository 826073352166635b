/*
 * Deactivates its game object and every child on start, so it begins hidden.
 */
using UnityEngine;
[System.Serializable]
public class hold_finger_ui : MonoBehaviour{
	
    
    public virtual void Start(){
    
       this.gameObject.SetActiveRecursively(false);//시작은 비활성화상태
    }
    
	
    public virtual void Main(){
        
        
        
        
    }

}
