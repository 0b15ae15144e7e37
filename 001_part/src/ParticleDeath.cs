/*
 * Sends a pooled particle object back to the pool named in pool once its system has stopped
 * emitting and has no live particles.
 */
using System;
using UnityEngine;
[Serializable]
public class ParticleDeath : MonoBehaviour
{
	ParticleSystem ps;
	public string pool;
	
	public virtual void Start()
	{
		ps = (ParticleSystem) GetComponent(typeof(ParticleSystem));
	}
	
	public virtual void Update()
	{
		// A missing or destroyed component converts to false, so nothing happens then.
		if ((bool) ps)
		{
			if (!ps.IsAlive())
			{
				PoolManager.Pools[pool].Despawn(transform);
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
