/*
 * Spins the object about its own position on world axes, in degrees per second. When manual is
 * set, it turns instead by the Horizontal and Vertical input axes.
 */
using UnityEngine;

[System.Serializable]
public class rotater : MonoBehaviour
{
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;
	public bool manual;
	public rotater(){
		xSpeed = 1;
		ySpeed = 1;
		zSpeed = 1;
	}
	
	public virtual void  Update (){
		
		if(!manual){
			// In both modes, ySpeed drives the turn about the right axis and xSpeed the turn about
			// the up axis. zSpeed is only used when not manual.
			transform.RotateAround(transform.position,Vector3.right,ySpeed*Time.deltaTime);
			transform.RotateAround(transform.position,Vector3.up,xSpeed*Time.deltaTime);
			transform.RotateAround(transform.position,Vector3.forward,zSpeed*Time.deltaTime);
		}else{
			if(Input.GetAxis ("Horizontal")!=0)transform.RotateAround(transform.position,Vector3.up,Input.GetAxis ("Horizontal")*xSpeed*Time.deltaTime);
			if(Input.GetAxis ("Vertical")!=0)transform.RotateAround(transform.position,Vector3.right,Input.GetAxis ("Vertical")*ySpeed*Time.deltaTime);
		}
	}
	public void  Main (){}
}
