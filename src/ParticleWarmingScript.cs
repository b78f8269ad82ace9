/*
 * On start, pre-simulates the attached particle emitter in one-second steps, about warmupTime
 * seconds in total.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleWarmingScript : MonoBehaviour
{
	public float warmupTime = 10f;

	public int i;

	public virtual void Start()
	{
		i = 0;
		while (i < warmupTime)
		{
			GetComponent<ParticleEmitter>().Simulate(1f);
			i++;
		}
	}
}
