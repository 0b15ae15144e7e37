/*
 * Every 0.1 seconds from start, copies the parent's material colour and main texture onto this
 * object's material, so it mirrors the parent's look.
 */
using UnityEngine;

[System.Serializable]
public class MarkSmall : MonoBehaviour {

    public virtual void Start(){
		InvokeRepeating("Change", 0f, 0.1f);
	}
	
    public virtual void Update(){
	}
	
	public virtual void Change(){
		renderer.material.color = transform.parent.renderer.material.color;
		renderer.material.mainTexture = transform.parent.renderer.material.mainTexture;
	}
	
	  public virtual void Main() {
    }
}
