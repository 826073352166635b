using UnityEngine;

//획득후 아이템 시간이 지나 삭제
[System.Serializable]
public class item_delete : MonoBehaviour{
	
    /// <summary>
    /// Removes the whole game object, not just this component. Unity destroys it after the current
    /// update.
    /// </summary>
    public virtual void Delete(){
        UnityEngine.Object.Destroy(this.gameObject);//destroy
    }

	
    public virtual void Main(){
        
        
        
        
    }
}
