// Plays the engine's part for the three scripts.
using System;
using UnityEngine;

GameObject lamp = new GameObject();
Light light = lamp.AddComponent<Light>();
LightSpinnerObj spinner = lamp.AddComponent<LightSpinnerObj>();
// Each Update below stands for half a second, so the six frames cover three seconds of strobing
// and spinning.
Time.deltaTime = 0.5f;
spinner.Strobe();
for (int frame = 1; frame <= 6; frame++)
{
	spinner.Update();
	Console.WriteLine(light.color + " " + spinner.transform.rotation);
}
spinner.TurnOff();
Console.WriteLine("light enabled: " + light.enabled);
GameObject particles = new GameObject();
ParticleEmitter emitter = particles.AddComponent<ParticleEmitter>();
// Start is called directly, as no engine runs it here; the emitter is already on this GameObject
// when it does.
particles.AddComponent<ParticleWarmingScript>().Start();
Console.WriteLine("warmed " + emitter.simulatedTime + " seconds");
GameObject receiver = new GameObject();
receiver.AddComponent<Receiver>();
// The receiver has to be set before the two calls below, since notices sent while it is null are
// not delivered.
JSCrashlyticsPlugin.mObject = receiver;
JSCrashlyticsPlugin.StartAssetBundleDownload("level1");
JSCrashlyticsPlugin.FinishAssetBundleDownload("level1");

class Receiver : MonoBehaviour
{
	public void StartAssetBundleDownload(string bundle)
	{
		Console.WriteLine("started " + bundle);
	}

	/// <summary>
	/// The plugin's FinishAssetBundleDownload call reaches this method, as the tests confirm.
	/// </summary>
	public void FinishedAssetBundleDownload(string bundle)
	{
		Console.WriteLine("finished " + bundle);
	}
}
