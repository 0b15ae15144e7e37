/*
 * Destroys its object once the particle system has stopped emitting and has no live particles.
 */
using System;
using UnityEngine;
[Serializable]
public class ParticleOneShot : MonoBehaviour
{
	ParticleSystem ps;
	
	public virtual void Start()
	{
		ps = (ParticleSystem) GetComponent(typeof(ParticleSystem));
	}
	
	public virtual void Update()
	{
		if ((bool) ps)
		{
			if (!ps.IsAlive())
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
