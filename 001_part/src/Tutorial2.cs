/*
 * Starts transparent and fades in by 0.01 alpha per frame after 12 seconds. Until all three are
 * seen, it records presses of C, left Shift and the right mouse button; presses before 12 seconds
 * are not counted. Once all three are seen, or after 30 seconds, it fades out by 0.02 per frame.
 */
using UnityEngine;

[System.Serializable]
public class Tutorial2 : MonoBehaviour {
	
	public float timer;
	
	public bool shift;
	public bool c;
	public bool rmb;
	
    public virtual void Start(){
		
		Color color = renderer.material.color;
        color.a= 0;
		renderer.material.color = color;
		
	}
	
    public virtual void Update(){
		timer += Time.deltaTime;
		
		if(timer>12){
			if(shift==false || c==false || rmb==false){
				if(renderer.material.color.a<1){
					Color color = renderer.material.color;
					color.a = color.a+0.01f;
					renderer.material.color = color;
				}
				
				if(Input.GetKeyDown("c")){
					c = true;
				}
				if(Input.GetKeyDown(KeyCode.LeftShift)){
					shift = true;
				}
				if(Input.GetMouseButtonDown(1)){
					rmb = true;
				}
			}
        }
		
		if( (rmb && shift && c) || timer>30 ) {
			Color color = renderer.material.color;
			color.a = color.a-0.02f;
			renderer.material.color = color;
			// Die is scheduled again every frame while fading, and the first call, after 2
			// seconds, destroys the object.
			Invoke("Die",2);
		}
    }
    public virtual void Die() {
        Destroy(gameObject);
    }
	
	  public virtual void Main() {
        timer=0;
		
		shift = false;
		c = false;
		rmb = false;
    }
}
