/*
 * Holds the inventory's item slots and the order items arrived in. Start collects every child
 * item_setting_image into texture_script and sizes queue_array_item to match, all null.
 * findBlankItem records the first blank slot at the end of the queue, or moves the oldest entry to
 * the back when none is blank. settingItem picks a material by item number and passes it with the
 * id to the effect manager.
 */
using UnityEngine;

[System.Serializable]
public class item_inventory_texture : MonoBehaviour{
	
    public Material[] item_images_text;//아이템사용시 보여주는 텍스처 배열
    public manager_effect effect_manager_script;
    private item_setting_image[] texture_script;
    private Texture2D input_image;
    private Material input_image_text;
    private int item_id;
    private item_setting_image[] queue_array_item;
    
    public virtual void Start(){
        GameObject effect_manager_object =  GameObject.Find("/effect_manager");
        effect_manager_script = (manager_effect)effect_manager_object.GetComponent (typeof(manager_effect));
        
        
        //프리팹 인벤토리 하위에 있는 휙득 텍스처 스크립트를 배열에 할당한다.
        Component[] input_swap_scripts = this.GetComponentsInChildren(typeof(item_setting_image));
        this.texture_script = new item_setting_image[input_swap_scripts.Length];
        this.queue_array_item = new item_setting_image[input_swap_scripts.Length];
       
        for(int i = 0;i<input_swap_scripts.Length;i++){
            this.texture_script[i] =  (item_setting_image)input_swap_scripts[i];
            this.queue_array_item[i]= null;
            
        }
        
    }
    
    //획득한 텍스처 종류로 변경
    public virtual void settingItem( int item_number  ){
        
        
        // Only numbers 0 to 6 are handled, and item_images_text needs an entry at that index. Any
        // other number leaves the material and id from the previous call, and those are sent
        // again.
        if(0==item_number){
            input_image_text = item_images_text[0];
            item_id = 0;
          
        }
        else if(1==item_number){
            input_image_text = item_images_text[1];
            item_id = 1;
           
        }
        else if(2==item_number){
            input_image_text = item_images_text[2];
            item_id = 2;
            
        }
        else if(3==item_number){
            input_image_text = item_images_text[3];
            item_id = 3;
            
        }
        else if(4==item_number){
            input_image_text = item_images_text[4];
            item_id = 4;
           
        }
        else if(5==item_number){
            input_image_text = item_images_text[5];
            item_id = 5;
           
        }
        else if(6==item_number){
            input_image_text = item_images_text[6];
            item_id = 6;
        }
        itemUseActivity(input_image_text,item_id);
    }
    
    //빈 아이템블럭(item_setting_image = 텍스처에 아이템이 들어가 있지 않은 상태) 을 찾음
    public virtual void findBlankItem(){
        int count;
        for(count = 0;count< this.texture_script.Length ;count++){
            if(true == this.texture_script[count].Blank()){
                rangeItemInput(this.texture_script[count]);
                break;
            }
        }
        
        // count equals the slot count only when the loop ends without a break, so no slot was
        // blank. For example, with 3 slots all full, count is 3.
        if(this.texture_script.Length == count){
            itemFullRange();
        }
        
    }
    
    
    public virtual void itemFullRange(){
        
        //가장 먼저 들어온 아이템을 큐의 맨 뒤로 보냄
        
        item_setting_image return_back_value = this.queue_array_item[0];
       
        // With the queue A, B, C, removing A shifts the entries to B, C, null. Re-inserting A then
        // fills that first null, which gives B, C, A.
        rangeItemEarned(this.queue_array_item[0]);
        
        rangeItemInput(return_back_value);
        
    }
    //입력된 큐
    public virtual void rangeItemInput(item_setting_image input_index_script){
        // Appends at the first null entry. If no entry is null, the script is not recorded.
        for(int i = 0; i<this.queue_array_item.Length;i++){
            if(null == this.queue_array_item[i]){//비어있는 큐를 찾는다
                this.queue_array_item[i]=  input_index_script;// 큐에 id를 저장한다.
                break;
            }
            
        }
    }
    //사용시 출력된 큐
    public virtual void rangeItemEarned(item_setting_image output_index_script){
        
        for(int i = 0; i<this.queue_array_item.Length;i++){
            if(output_index_script == this.queue_array_item[i]){
                // Shifts every later entry one place left and clears the last, so a removal leaves
                // no gap.
                for(int redeem = i; redeem < this.queue_array_item.Length;redeem++){
                    
                    if(this.queue_array_item.Length-1 > redeem ){
                        
                        this.queue_array_item[redeem] = this.queue_array_item[redeem+1]; 
                        
                    }
                    else{
                        this.queue_array_item[redeem] = null;
                           
                    }
                }
            }
                       
        }
        
    }
    
    
    
    /***************
    *
    * output function
    *
    ***************/
    
    //그중에서 사용자가 한개를 클릭하면 해당되는 인덱스 번호의 텍스처가 플레이어 상태 텍스처로 변경
    public virtual void itemUseActivity( Material texture , int return_id ){
        
        effect_manager_script.ItemEffectSetText(texture,return_id);
        // SendMessageUpwards calls lastActionChange on this object and each of its ancestors.
        this.gameObject.SendMessageUpwards("lastActionChange");
    }

	
    public virtual void Main(){
        
        
        
        
    }


}
