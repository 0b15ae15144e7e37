/*
 * Plays one of six movie textures, picked by the static `num` that `EquipSelect` sets. Only when
 * `num` differs from the previous frame are all the movies stopped and the chosen one started
 * looping.
 */
using UnityEngine;

public class EquipMovies : MonoBehaviour
{
    public MovieTexture[] movTextures;
    public static int num;
    
    public int lastnum;
    
    public EquipMovies() {
		movTextures = new MovieTexture[6];
    }

	// Use this for initialization
	public void Start ()
	{
		num = 0;
	    renderer.material.mainTexture = movTextures[num];
    	movTextures[num].Play();
    	movTextures[num].loop = true;
	}
	
	// Update is called once per frame
	public void Update ()
	{
	    renderer.material.mainTexture = movTextures[num];
        
        if (lastnum != num) {
      		foreach (MovieTexture m in movTextures) m.Stop();
    		movTextures[num].Play();
    		movTextures[num].loop = true;
        }
    	
    	lastnum = num;
	}
}
