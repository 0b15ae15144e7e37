/*
 * Steps through sprite-sheet tiles on the object's fourth material (index 3). Speed and starting
 * tile come from a per-instance random value, so copies drift out of step.
 */
using UnityEngine;

[System.Serializable]
public class SpriteScreen : MonoBehaviour
{
	public int uvAnimationTileX = 24;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 1.0f;
	public float randomNum;
	
	public virtual void  Start (){
		randomNum = Random.value;
	}
	
	public virtual void  Update (){
	    // With randomNum r between 0 and 1, the rate is 1.5 to 2 tiles per second, and the
	    // sequence is shifted by up to four tiles.
	    int index = (int)(Time.time * (1.5F+randomNum*.5F) + randomNum*4);
	    index = index % (uvAnimationTileX * uvAnimationTileY);
	
	    Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
	    
	    int uIndex = index % uvAnimationTileX;
	    int vIndex = index / uvAnimationTileX;
	    Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
	    
	    renderer.materials[3].SetTextureOffset ("_MainTex", offset);
	    renderer.materials[3].SetTextureScale ("_MainTex", size);
	}
	public void  Main (){}
}
