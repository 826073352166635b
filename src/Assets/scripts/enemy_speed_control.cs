using UnityEngine;
[System.Serializable]
public class enemy_speed_control : MonoBehaviour{
	
    private enemy_move enemyMove;
    private enemyActionManager enemyCharacter;
    private uv_animation enemy_ani;
    public int[] frame_per_speed; // 적속도 프레임별 변경값 저장 배열
    private bool isControl = false;//속도 조절 완료여부 검사 boolean

    private uv_animation player_ani;
    
    public virtual void Awake(){

        GameObject enemy_manager =  GameObject.Find("enemy_character");//히어들의속도를 받아오기 위해 
        this.enemyMove = (enemy_move) enemy_manager.GetComponent(typeof(enemy_move));
        this.enemyCharacter =  (enemyActionManager)  enemy_manager.GetComponent( typeof(enemyActionManager));//현재 애니매이션 정보를 받기위해

    }
    
    /// <summary>
    /// Captures the enemy's current animation once. Later animation changes are not followed until
    /// this is called again.
    /// </summary>
    public virtual void SpeedControlPlay(){
        //스크립트 권한 ON
        isControl = true;
        //현재 애니매이션 정보 획득
        this.enemy_ani = this.enemyCharacter.getCurrentAnimation();


    }
    public virtual void FixedUpdate(){
        //플레이어 속도 변경
        if(isControl){
            SpeedControl();
        }
    }
    /// <summary>
    /// Same 1-based frame rule as the player version: frame n reads index n-1, and -1 or less keeps
    /// the current speed. This version writes to enemy_move, not the background.
    /// </summary>
    public virtual void SpeedControl(){
        //현재 프레임 별 변경값을 불러와 true이면 캐릭터의 속도를 변경시킴
        if(frame_per_speed[this.enemy_ani.getCurrentFrame()-1]>-1){
            this.enemyMove.setSpeed(frame_per_speed[this.enemy_ani.getCurrentFrame()-1]);
        }
        //현재 프레임이 배열의 크기보다 크면 스크립트 권한 OFF
        if(this.enemy_ani.getCurrentFrame()>=frame_per_speed.Length){
            isControl = false;
        }
    }

    public virtual void Main(){
    }
}
