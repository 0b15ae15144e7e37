/*
 * Each LateUpdate removes every live particle whose energy exceeds burstEnergy. It spawns
 * explosionObject at that particle's position when one is set, then writes only the survivors back
 * to the emitter.
 */
using UnityEngine;

[System.Serializable]
public class findcollideparticles : MonoBehaviour
{
	public float burstEnergy = 10.0F;
	public Transform explosionObject;
	public void  Main (){}
	
	public virtual void  LateUpdate (){
		Particle[] particles = GetComponent<ParticleEmitter>().particles;
		int[] newParticleIndeces = new int[particles.Length];
		
		int newParticleCount = 0;
		// Survivor indices are gathered first, so that an array of exactly the survivor count can
		// be filled afterwards.
		for (int i = 0; i < GetComponent<ParticleEmitter>().particleCount; i++) {
			if (particles[i].energy > burstEnergy) {
				particles[i].color = Color.yellow;
				if (explosionObject)
					Instantiate(explosionObject, particles[i].position, Quaternion.identity);
			}
			else {
				newParticleIndeces[newParticleCount++] = i;
			}
		}
		
		Particle[] newParticles = new Particle[newParticleCount];
		for (int j = 0; j < newParticleCount; j++) {
			newParticles[j] = particles[newParticleIndeces[j]];
		}
		
		GetComponent<ParticleEmitter>().particles = newParticles;
	}
}
