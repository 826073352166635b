/*
 * Wraps this object's TextMesh and renderer. Start records the initial text and material, which
 * must happen before any setter runs; the setters replace one of them, and setRestore puts both
 * back.
 */
using UnityEngine;

public class talk_texture_change : MonoBehaviour {

	string default_text ; 
	Material  default_material ; 
	TextMesh text ; 
	void Start() {
		text = (TextMesh)gameObject.GetComponent(typeof(TextMesh)) ;
		default_text = text.text ; 
		default_material = renderer.material ; 
	}

	public void chageTexture(string new_text ) {
		text.text = new_text ; 
	}
	
	public void changeMaterialText( Material change_material ) {
		renderer.material = change_material ; 
	}
	
	public void ActiveMaterial(){
		renderer.material = default_material ; 
	}
	
	
	
	
	public void setRestore(){
		text.text = default_text ; 
		renderer.material = default_material ; 
	}
}
