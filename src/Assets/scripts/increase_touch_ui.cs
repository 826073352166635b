using UnityEngine;
//Type2 히어드의 키 입력ui 스크립트
//increase_touch_ui.cs
[System.Serializable]
public class increase_touch_ui : MonoBehaviour{

    public GameObject ui_object;//키 입력ui 스크립트

    private GameObject ui;//실제 출력된 ui의 스크립트 획득 변수
    
    /// <summary>
    /// Each call spawns a new copy, and only the latest is kept in ui. DeleteUi therefore removes
    /// just that one.
    /// </summary>
    public virtual void uiTouch(){
        
        GameObject gesture_array_object =  GameObject.Find("/UI/gesture_array");//제스처 ui의 부모에게 입력 액션이 생기지 않도록 막음
        
        //키입력 ui 출력하는 부분
        ui = (GameObject)Instantiate(ui_object,new Vector3(0,0, 0), Quaternion.identity);
        // Copies the prefab's world position, then parents it under gesture_array while keeping
        // that world position.
        ui.transform.position = this.ui_object.transform.position;
        ui.transform.parent = gesture_array_object.transform;
        
    }
    public virtual void DeleteUi(){
        
        //출력된 키입력 ui 제거
        UnityEngine.Object.Destroy(this.ui);
        
    }

	
    public virtual void Main(){
        
        
        
        
    }
}
