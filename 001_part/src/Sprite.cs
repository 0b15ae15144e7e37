/*
 * Animates a sprite sheet by setting the main texture's scale to one tile and stepping its offset
 * framesPerSecond tiles per second, wrapping at the tile count.
 */
using UnityEngine;

[System.Serializable]
public class Sprite : MonoBehaviour
{
	public int uvAnimationTileX = 24;
	public int uvAnimationTileY = 1;
	public float framesPerSecond = 10.0f;
	public bool randomize;
	
	public virtual void  Update (){
	    int index = (int)(Time.time * framesPerSecond);
	    index = index % (uvAnimationTileX * uvAnimationTileY);
	
	    Vector2 size = new Vector2 (1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
	    
	    int uIndex = index % uvAnimationTileX;
	    int vIndex = index / uvAnimationTileX;
	    // Rows count from the top because the offset's v is flipped; for example, 24x1 tiles at
	    // index 5 give offset (5/24, 0).
	    Vector2 offset = new Vector2 (uIndex * size.x, 1.0f - size.y - vIndex * size.y);
	    
	    renderer.material.SetTextureOffset ("_MainTex", offset);
	    renderer.material.SetTextureScale ("_MainTex", size);
	}
	public void  Main (){}
}
