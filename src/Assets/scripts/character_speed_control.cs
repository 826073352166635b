using UnityEngine;

[System.Serializable]
public class character_speed_control : MonoBehaviour{

    private char_move player_speed;
    private BackgroundManager background;
    private CharacterActionManager player;
    public int[] frame_per_speed; // 플레이어속도 프레임별 변경값 저장 배열
    private bool isControl = false;//속도 조절 완료여부 검사 boolean

    private uv_animation player_ani;
    
    public virtual void Awake(){
        GameObject current_character = GameObject.Find("character");
        this.player =  (CharacterActionManager)  current_character.GetComponent( typeof(CharacterActionManager));//현재 애니매이션 정보를 받기위해

        GameObject background_manager = GameObject.Find("background_manager");//현재 캐릭터 애니매이션 위치를 받아오기 위해
        this.background = (BackgroundManager) background_manager. GetComponent (typeof(BackgroundManager));
        
        GameObject character_manager = GameObject.Find("CharacterManager");//히어들의 속도를 받아오기 위해 
        this.player_speed = (char_move) character_manager.GetComponent(typeof(char_move));
    }
    
    /// <summary>
    /// Captures the current animation once, at call time. A later animation change is not followed
    /// until this is called again.
    /// </summary>
    public virtual void SpeedControlPlay(){
        //스크립트 권한 ON
        isControl = true;
        //현재 애니매이션 정보 획득
        player_ani = this.player.getCurrentAnimation();
        
    }
    public virtual void FixedUpdate(){
        //플레이어 속도 변경
        if(isControl){
            SpeedControl();
        }
    }
    /// <summary>
    /// Frames are 1-based, so frame 1 reads index 0. A value of -1 or less leaves the speed alone.
    /// The current frame must stay within 1..frame_per_speed.Length.
    /// </summary>
    public virtual void SpeedControl(){
        //현재 프레임 별 변경값을 불러와 true이면 캐릭터의 속도를 변경시킴
        if(frame_per_speed[player_ani.getCurrentFrame()-1]>-1){
            background.setSpeed(frame_per_speed[player_ani.getCurrentFrame()-1]);
        }
        //현재 프레임이 배열의 크기보다 크면 스크립트 권한 OFF
        if(player_ani.getCurrentFrame()>=frame_per_speed.Length){
            isControl = false;
        }
    }

    public virtual void Main(){
    }
}
