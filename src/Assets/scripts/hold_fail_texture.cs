using UnityEngine;

//히어드 hold모션 실패시 주머니가 맵 하단에 추락하여 텍스처를 출력한다
//스크립트는 hold_fail_send_upward 가 인스턴시에이션 시킨 주머니에 부착
[System.Serializable]
public class hold_fail_texture : MonoBehaviour{

    public GameObject texture_box_effect; //주머니가 인스턴시에이션할 오브젝트
    private bool effect_created = false; //오브젝트 중복생성을 막기위한 변수
       
    public virtual void OnCollisionEnter( Collision collision  ){
        
        //오브젝트를 딱 한번만 입력받도록한다
        if(false == effect_created && collision.gameObject.tag == "bot_collider"){
            // The flag is set before spawning, so later hits on bot_collider do not create a
            // second effect.
            effect_created = true;
                        
            GameObject instantiate_effect = (GameObject)Instantiate(texture_box_effect,new Vector3(0,0, 0), Quaternion.identity);
        
            Transform add_effect_transform = instantiate_effect.transform;
            add_effect_transform.parent = this.gameObject.transform;
            // Set after parenting, so the position is relative to the bag rather than the world.
            add_effect_transform.localPosition = new Vector3(-0.5043335f,0f, 1); //원하는 위치에 효과가 나오길 바람
        }

    }

    public virtual void Main(){
        
        
        
    }
}
