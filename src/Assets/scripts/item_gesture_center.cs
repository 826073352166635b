using UnityEngine;

//제스쳐 버튼 메인스크립트

//제스쳐 스크립트 연동을 하는부분
[System.Serializable]
public class item_gesture_center : MonoBehaviour{
	
    public string gesture_script_name;//획득한 제스쳐 종류
    public item_setting_image item_use_script;//사용 제스쳐를 보여주는 제스쳐
    private MonoBehaviour gesture_script;
    
    /// <summary>
    /// The script is fetched by the type name in gesture_script_name. Only up, down, left and right
    /// receive this object's name. It is always disabled at the end.
    /// </summary>
    public virtual void Start(){
     
        //연결할 스크립트 배열로 이름을 이용해 뽑아옴 
        this.gesture_script = (MonoBehaviour) this.GetComponent(this.gesture_script_name);
        //this.gameObject.name 값 보내줌
        if("up" == this.gesture_script_name){
            ((up)this.gesture_script).receiveGameObjectName(this.gameObject.name);
        }
        else if("down" == this.gesture_script_name){
            ((down)this.gesture_script).receiveGameObjectName(this.gameObject.name);
        }
        else if("left" == this.gesture_script_name){
            ((left)this.gesture_script).receiveGameObjectName(this.gameObject.name);
        }
         else if("right" == this.gesture_script_name){
            ((right)this.gesture_script).receiveGameObjectName(this.gameObject.name);
        }
        
        //평소엔 비활성화 상태로 제스쳐 액션을 무시
        setEnable(false);
        
    }
    /// <summary>
    /// Needs gesture_script to be found in Start. A name that matches no component leaves it null.
    /// </summary>
    public virtual void setEnable(  bool set_enable  ){
        
        //제스쳐 액션을 활성화 ,비활성화
        this.gesture_script.enabled = set_enable;
        
    }
    
    //제스처 종류에 따른 사용
    public virtual void nextGesture(){ 
        
        // Uses the item shown by item_use_script, whatever gesture fired.
        item_use_script.useItem();
        
        
    }
    public virtual void Main(){
        
        
        
    }
}
