using UnityEngine;

[System.Serializable]
public class TargetPoint : MonoBehaviour {
	
	public float timer;
	
	public GameObject textPop;

    public virtual void Start(){
		
		Color c = renderer.material.color;
        c.a= 0;
		renderer.material.color = c;
	}
	
    public virtual void Update(){
		
		timer += Time.deltaTime;
		
		// The marker only starts showing 12 seconds after the scene starts.
		if(timer>12){
			if(renderer.material.color.a<1){
				float a = renderer.material.color.a+0.01f;
				Color c = renderer.material.color;
				c.a = a;
				renderer.material.color = c;
			}
			
			// Shows white while the interact text is null or empty, and yellow while a prompt is
			// shown; the alpha of the fade-in is kept.
			Color tint = Color.yellow;
			if( ((TextMesh) textPop.GetComponent(typeof(TextMesh))).text==null || ((TextMesh) textPop.GetComponent(typeof(TextMesh))).text==string.Empty){
				tint = Color.white;
			}
			tint.a = renderer.material.color.a;
			renderer.material.color = tint;
			
		}
        
	}
	
	  public virtual void Main() {
        timer=0;
		textPop = GameObject.Find("Text Interact");
    }
}
