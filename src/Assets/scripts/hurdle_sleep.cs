using UnityEngine;

//히어드가 어떠한 히어드 모션을 하지 않았으면 renderer를 비활성화시킨다
//hurdle_sleep 스크립트는 가시화를 담당하는 hurdle오브젝트의 자식오브젝트인
//hurdle_active_collider오브젝트에 부착한다.
    
[System.Serializable]
public class hurdle_sleep : MonoBehaviour{

    public virtual void OnTriggerEnter( Collider col  ){
        
        //hurdle_active_collider 히어드의 끝지점에 도달햇을 in이벤트 감지 
        if(col.tag.Equals("hurdle_end_tag")){
            // Deactivates the object that was hit, not the object this script is on.
            col.gameObject.SetActiveRecursively(false);
        }
        
    }
    
    public virtual void Main(){
        
        
        
        
    }
}
