using UnityEngine;
/******************
*
* 아이템 효과관련 코드
*
******************/


[System.Serializable]
public class item_effect : MonoBehaviour{
	
    public float look_time;//아이템 유효시간
    public float position_x;
    public float position_y;
    public float position_z;
    private float wait_position = 1000; //대기위치
    private bool activity = false; //유효시간 제어를 위해 아이템 효과 스크립트 활성화 여부를 저장
    private float save_time; //아이템 유효시간 제어를 위해 아이템 시작시의 시간을 저장
    private item_running_time item_sub_script;//아이템 시간이 끝났을때 붙인 스크립트 연결 제거하는 부분
    private GameObject sound_manager;
    
    /// <summary>
    /// The item waits off to the side at x 1000 until Activity moves it into view.
    /// </summary>
    public virtual void Start(){
        transform.position = new Vector3(wait_position,0,0); //대기위치
        this.item_sub_script = (item_running_time) gameObject.GetComponent(typeof(item_running_time));
        
        this.sound_manager = GameObject.Find("/sound_manager");
        
    }
    
    // 아이템 획득시 아이템 효과가 나타나도록
    public virtual void Activity(){
        
        sound_manager.SendMessage("itemSound");
        
        // Moves the effect to its display position and then sizes it to its texture.
        transform.position = new Vector3(position_x,position_y,position_z);
        
        //아이템 이미지 텍스처 사이즈 수정
        float width_value = this.renderer.material.GetTexture("_MainTex").width * this.renderer.material.mainTextureScale.x;
        // Width is the texture's pixel width times its tiling. For example, 128 px with scale 0.25
        // gives a width of 32. Height is worked out the same way below.
        Vector3 plus_width = transform.localScale;
        plus_width.x = width_value;                                     
        transform.localScale = plus_width;
        
        float height_value = this.renderer.material.GetTexture("_MainTex").height * this.renderer.material.mainTextureScale.y;
        Vector3 plus_height = transform.localScale;
        plus_height.y = height_value;
        transform.localScale = plus_height;
        
        //유효시간 초기화
        this.activity = true;
        this.item_sub_script.Activity();
        // Timed in fixed time to match the check in FixedUpdate. Calling Activity again restarts
        // the timer.
        this.save_time = Time.fixedTime;
    }
    
    
    //타입 변경
    public virtual void setText( Material setting_text ,int id ){
        // Replaces the material and passes the id to item_running_time. Call this before Activity,
        // because Activity sizes from the current texture.
        this.renderer.material = setting_text;
        item_sub_script.setUseItem(id);
    }
    
    //유효시간 지나면 아이템이 제거된것 처럼 보이도록
    public virtual void FixedUpdate(){
        if(true == this.activity){
            // Hides the item once more than look_time has passed. For example, look_time 5
            // activated at 10.0 goes back to waiting on the first fixed step after 15.0.
            if(this.look_time < (Time.fixedTime ) - save_time){
            this.activity = false;
            transform.position = new Vector3(wait_position,0,0);
            }
        }
    }
    public virtual void Main(){
        
        
        
        
    }
}
