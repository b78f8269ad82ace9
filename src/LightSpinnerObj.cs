/*
 * Spins the object about world Y and rocks it about its local X while a child Light is on,
 * optionally cycling the light's color. Strobe, TurnOn and TurnOff set the flags Update reads each
 * frame, and each does nothing without a child Light.
 */
using System;
using UnityEngine;

[Serializable]
public class LightSpinnerObj : MonoBehaviour
{
	public int spin_speed = 400;

	public float strobe_speed = 1f;

	public int tilt_speed = 20;

	public float tilt_time_range = 1f;

	public bool strobeOn;

	public bool lightOn;

	private float strobeTime;

	private int strobeStage;

	private float tiltTime;

	private float tiltDir = 1;

	public virtual void Strobe()
	{
		Light light = (Light)GetComponentInChildren(typeof(Light));
		if (light)
		{
			strobeOn = true;
			strobeStage = 0;
			strobeTime = 0f;
			light.color = Color.white;
			light.enabled = true;
			lightOn = true;
		}
	}

	public virtual void TurnOn(Color lightColor)
	{
		Light light = (Light)GetComponentInChildren(typeof(Light));
		if (light)
		{
			strobeOn = false;
			light.color = lightColor;
			light.enabled = true;
			lightOn = true;
		}
	}

	public virtual void TurnOff()
	{
		Light light = (Light)GetComponentInChildren(typeof(Light));
		if (light)
		{
			light.enabled = false;
			lightOn = false;
			strobeOn = false;
		}
	}

	public virtual void Update()
	{
		if (!lightOn)
		{
			return;
		}
		float y = Time.deltaTime * spin_speed;
		transform.Rotate(0f, y, 0f, Space.World);
		// tiltTime counts seconds tilting in the current direction, clamped to plus or minus
		// tilt_time_range; crossing a bound flips tiltDir, so with defaults the object swings 20
		// degrees per second for two seconds each way after the first swing.
		if (tiltTime > tilt_time_range)
		{
			tiltDir = -1f;
			tiltTime = tilt_time_range;
		}
		else if (tiltTime < -tilt_time_range)
		{
			tiltDir = 1f;
			tiltTime = -tilt_time_range;
		}
		float x = Time.deltaTime * tilt_speed * tiltDir;
		tiltTime += Time.deltaTime * tiltDir;
		transform.Rotate(x, 0f, 0f, Space.Self);
		if (!strobeOn)
		{
			return;
		}
		strobeTime += Time.deltaTime;
		if (!(strobeTime > strobe_speed))
		{
			return;
		}
		strobeTime = 0f;
		Light light = (Light)GetComponentInChildren(typeof(Light));
		if (light)
		{
			// Strobe resets strobeStage to 0, so colors step red, green, blue, yellow, white, then
			// repeat.
			strobeStage++;
			switch (strobeStage % 5)
			{
			case 0:
				light.color = Color.white;
				break;
			case 1:
				light.color = Color.red;
				break;
			case 2:
				light.color = Color.green;
				break;
			case 3:
				light.color = Color.blue;
				break;
			case 4:
				light.color = Color.yellow;
				break;
			}
		}
	}
}
