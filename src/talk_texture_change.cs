using UnityEngine;

public class talk_texture_change : MonoBehaviour {

	string default_Texture ; 
	Material  default_material ; 
	TextMesh text ; 
	void Start() {
		text = (TextMesh)gameObject.GetComponent(typeof(TextMesh)) ;
		default_Texture = text.text ; 
		default_material = renderer.material ; 
	}

	public void chageTexture(string image ) {
		text.text = image ; 
	}
	
	public void changeMaterialText( Material change_material ) {
		renderer.material = change_material ; 
	}
	
	public void ActiveMaterial(){
		renderer.material = default_material ; 
	}
	
	
	
	
	public void setRestore(){
		text.text = default_Texture ; 
		renderer.material = default_material ; 
	}
}
