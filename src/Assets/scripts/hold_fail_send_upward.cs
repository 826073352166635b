using UnityEngine;

//히어드 hold모션을 실패할 경우 주머니를 인스턴시에이션시킨다.
//스크립트는 히스토리컬 고스트 오브젝트에 부착

[System.Serializable]
public class hold_fail_send_upward : MonoBehaviour{

    public GameObject Box_object;//주머니의 오브젝트
    private GameObject character; //캐릭터의 정보를 가진 게임오브젝트
    
    public virtual void Awake(){
        //주머니 생성시 기준이 될 캐릭터의 정보를 획득함
        this.character = GameObject.Find("/CharacterManager/character");
    }

    
	/// <summary>
	/// Spawns four bags behind the character. Each one sits 126 further back and 20 higher: i=0 is
	/// at x-100, y 260, and i=3 is at x-478, y 320, all at z 100.
	/// </summary>
	public virtual void fail(){

        GameObject instantiate_box = null;

        for(int i=0;i<4;i++){
            //주머니를 캐릭터 뒤쪽에 간격을 두고 생성시킨다.
            instantiate_box = (GameObject)Instantiate(Box_object, new Vector3(this.character.transform.position.x -(100+(126*i)),260+(20*i), 100), Quaternion.identity);
            
            // Parenting to this object keeps the spawned bags under the ghost object.
            instantiate_box.transform.parent = this.gameObject.transform;
        }

    }

    public virtual void Main(){
        
        
        
    }
}
