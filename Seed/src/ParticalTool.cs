/*
 * Delays a legacy particle emitter's start and then fades its emission rate to zero. Start caches
 * the emitter's settings, Update runs both timers each frame, and Reset restores the cached state
 * so the effect can play again.
 */
using UnityEngine;

public class ParticalTool : MonoBehaviour
{
		public float rampDownTime = 1.0f;
		public float delayTime;
		public float delayPlusTime;
		public float origMinEmission;
		public float origMaxEmission;
		
		private float origDelayTime;
		private float origDelayPlusTime;
		private float origRampDownTime;
		private ParticleEmitter particleEmitter;
		
		void Start ()
		{
				particleEmitter = gameObject.GetComponent<ParticleEmitter> ();
				origMinEmission = particleEmitter.minEmission;
				origMaxEmission = particleEmitter.maxEmission;
				particleEmitter.emit = false;
                // This replaces the inspector value, so the fade lasts as long as a particle's
                // maximum lifetime; Reset restores this captured value.
                rampDownTime = particleEmitter.maxEnergy;
                origDelayTime = delayTime;
				origDelayPlusTime = delayPlusTime;
				origRampDownTime = rampDownTime;
		}
		
		void Update ()
		{
				// For example, with delayTime 1 and delayPlusTime 0.5, emission starts after 1 s.
				// The fade starts after 1.5 s, when delayTime stops at -0.5.
				if ((delayTime + delayPlusTime) > 0) {
						delayTime -= Time.deltaTime;
				}
				
				if (delayTime <= 0 && !particleEmitter.emit) {
						particleEmitter.emit = true;
				}
				
				if ((delayTime + delayPlusTime) <= 0) {
						particleEmitter.minEmission = origMinEmission * rampDownTime;
						particleEmitter.maxEmission = origMaxEmission * rampDownTime;
						
						if (rampDownTime > 0.0) {
								rampDownTime -= Time.deltaTime;
						}
						
						if (rampDownTime < 0.0) {
								rampDownTime = 0.0f;
						}
				}
		}
	
		public void Reset ()
		{
				// Before Start has run there are no cached values, so the call does nothing.
				if (particleEmitter != null) {
						delayTime = origDelayTime;
						delayPlusTime = origDelayPlusTime;
						rampDownTime = origRampDownTime;
						particleEmitter.minEmission = origMinEmission;
						particleEmitter.maxEmission = origMaxEmission;
						particleEmitter.emit = false;
				}
		}    
}
