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
			// shown.
			if( ((TextMesh) textPop.GetComponent(typeof(TextMesh))).text==null || ((TextMesh) textPop.GetComponent(typeof(TextMesh))).text==string.Empty){
				renderer.material.color = Color.white;
			}
			else{
				renderer.material.color = Color.yellow;
			}
			
		}
        
	}
	
	  public virtual void Main() {
        timer=0;
		textPop = GameObject.Find("Text Interact");
    }
}
