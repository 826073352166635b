using UnityEngine;

[System.Serializable]
public class item_gesture_start_alloc : MonoBehaviour{
	
    public int hurdle_type_number = 1;//히어드 타입 변수
    private float distance_per_second;
    private float total_gesture_time;
    
    public virtual void Awake(){
        //캐릭터의 속도 획득
        GameObject character_manager = GameObject.Find("CharacterManager");
        char_move character_speed = (char_move)character_manager.GetComponent(typeof(char_move));
        this.distance_per_second = character_speed.getMaxSpeed(); //캐릭터의 1초당 이동거리
        // SendMessage is synchronous, so getGestureTime handlers must call setGestureTime before
        // the next line runs. If none does, the time stays 0 and x does not change.
        this.gameObject.SendMessage ("getGestureTime",gameObject); //연결되어있는 하위부터 순차적으로 진행함으로 제스처딜레이를 offset 개념으로 생각해서 하위 부터 진행
        
        //이동거리 = 캐릭터 시간당 이동거리 * 제버튼 시간(가시화후 포착구까지)+ 키버튼 x 위치 
        float alloc_time_to_distance = (distance_per_second) * (this.total_gesture_time)+this.gameObject.transform.localPosition.x;
        
        //캐릭터 시간당 이동거리 * 제스처 버튼 시간 = 제스쳐 버튼이 캐릭터에 도달하기까지 걸리는 시간 ,
        //item_distance_start >0 0보다 커야 가시화가 먼저 됨으로써 성립하게된다
        
        
        //가시화 지점으로 부터 x축으로 더해준다.
        Vector3 local_position = this.transform.localPosition;
        // x becomes speed times gesture time plus the current local x. For example, 300 units/s
        // times 2 s plus 50 gives 650.
        local_position.x = alloc_time_to_distance;
        transform.localPosition = local_position;
    }
    
    /// <summary>
    /// Moves along this object's own axes, adding to the position set in Awake.
    /// </summary>
    public virtual void type3HurdleGestureStartDistance( float pluss_distance  ){
        //오브젝트 정가운데가 기준이기 때문에 만큼 x값에 추가하여 이동
        transform.Translate(pluss_distance,0,0);
    }
    
    
    /// <summary>
    /// Reacts only to the object that is both tagged Player and named character.
    /// </summary>
    public virtual void OnTriggerEnter( Collider collision  ){
      
        if(collision.gameObject.tag == "Player" && collision.gameObject.name == "character"){
            //시작지점에서 주머니가 나오면 주머니 카운트 횟수를 증가 시켜줌
            GameObject count_hurdle = GameObject.Find("/hurdle");
            count_hurdle.SendMessage("hurdleCount");
            
            //제스처를 활성화 시킴
            GestureAllocator gesture_allocator = (GestureAllocator) this.GetComponent(typeof(GestureAllocator));
            // hurdle_type_number defaults to 1 unless it is set in the inspector.
            gesture_allocator.showGesture(hurdle_type_number);
            
            
        }
    }
    
    /// <summary>
    /// Stores the total gesture time, which Awake turns into a distance.
    /// </summary>
    public virtual void setGestureTime( float received_time  ){
        //자식 and 현재게임오프젝트의 정리한 제스처 전체시간을 할당 내림차순
        this.total_gesture_time = received_time;
        
    }

	
    public virtual void Main(){
        
        
        
        
    }
}
