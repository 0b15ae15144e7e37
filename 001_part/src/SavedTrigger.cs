/*
 * Starts the text invisible, then holds it at full alpha while timer is 3 or more. As timer counts
 * down, the text fades over the last 3 seconds and stays invisible at or below 0.
 */
using UnityEngine;

[System.Serializable]
public class SavedTrigger : MonoBehaviour {

	public float timer;

    public virtual void Start(){
		Color c = ((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color;
        c.a= 0;
        ((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color = c;
	}
	
    public virtual void Update(){
		
        if( !(timer < 3) ){
            float a = 1;
            Color c = ((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color;
            c.a= a;
            ((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color = c;
        }
		else if( !(timer<= 0) && !(timer>=3)){
			// Lerp(1,0,1-timer/3) equals timer/3; for example, a timer of 1.5 gives alpha 0.5.
			float a = Mathf.Lerp(1,0,1-timer/3);
			Color c = ((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color;
			c.a= a;
			((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color = c;
		}
		else{
			int a = 0;
			Color c = ((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color;
			c.a= a;
			((TextMesh) GetComponent(typeof(TextMesh))).renderer.material.color = c;
		}

		// The last step can take timer slightly below 0; the else branch then keeps alpha at 0.
		if(timer>0)
			timer -= Time.deltaTime;
	}
	
	  public virtual void Main() {
    }
}
