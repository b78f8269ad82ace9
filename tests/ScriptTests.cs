/*
 * xUnit tests drive the three scripts through the stub engine by calling Strobe, TurnOn, TurnOff,
 * Update and Start directly and then reading the Light, Transform, ParticleEmitter or Receiver
 * they change. Time.deltaTime and JSCrashlyticsPlugin.mObject are static and shared, so each test
 * sets the values it relies on before its first call.
 */
using System;
using System.Numerics;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// Its methods are public so the stub's SendMessage, which looks up only public methods, can
	/// find them.
	/// </summary>
	public class Receiver : MonoBehaviour
	{
		public string notices = "";

		public void StartAssetBundleDownload(string bundle)
		{
			notices += "start " + bundle + ";";
		}

		public void FinishedAssetBundleDownload(string bundle)
		{
			notices += "finished " + bundle + ";";
		}
	}

	/// <summary>
	/// The Light and the spinner sit on one GameObject, so the test reads the same Light the
	/// spinner changes.
	/// </summary>
	static LightSpinnerObj Spinner(out Light light)
	{
		GameObject obj = new GameObject();
		light = obj.AddComponent<Light>();
		return obj.AddComponent<LightSpinnerObj>();
	}

	[Fact]
	public void StrobeStepsThroughColoursThenTurnOffStops()
	{
		LightSpinnerObj spinner = Spinner(out Light light);
		Time.deltaTime = 0.6f;
		spinner.Strobe();
		Assert.True(light.enabled);
		// With 0.6-second frames each colour holds for two updates before the next one shows, and
		// the list wraps back to white.
		foreach (Color colour in new[] { Color.white, Color.red, Color.green, Color.blue, Color.yellow, Color.white })
		{
			Assert.Equal(colour, light.color);
			spinner.Update();
			Assert.Equal(colour, light.color);
			spinner.Update();
		}
		spinner.TurnOff();
		Quaternion rotation = spinner.transform.rotation;
		spinner.Update();
		Assert.False(light.enabled);
		Assert.Equal(rotation, spinner.transform.rotation);
	}

	[Fact]
	public void TurnOnSpinsAndTiltsBackAtTheRangeEnd()
	{
		LightSpinnerObj spinner = Spinner(out Light light);
		spinner.tilt_speed = 0;
		Time.deltaTime = 0.5f;
		spinner.TurnOn(Color.blue);
		spinner.Update();
		Assert.Equal(Color.blue, light.color);
		Assert.True(light.enabled && !spinner.strobeOn);
		// A yaw-only quaternion has Y equal to the sine of half the yaw angle, so this checks the
		// turn made in one half-second frame.
		Assert.Equal(MathF.Sin(MathF.PI * 5 / 9), spinner.transform.rotation.Y, 4);
		LightSpinnerObj tilter = Spinner(out light);
		tilter.spin_speed = 0;
		tilter.TurnOn(Color.red);
		// The 0.5-second deltaTime set above still applies, so these four frames cover two
		// seconds.
		for (int frame = 0; frame < 4; frame++)
		{
			tilter.Update();
		}
		// An X component of sin(π/18) matches a net 20-degree tilt about X.
		Assert.Equal(MathF.Sin(MathF.PI / 18), tilter.transform.rotation.X, 4);
	}

	[Fact]
	public void WarmUpSimulatesWholeSeconds()
	{
		GameObject obj = new GameObject();
		ParticleEmitter emitter = obj.AddComponent<ParticleEmitter>();
		ParticleWarmingScript warming = obj.AddComponent<ParticleWarmingScript>();
		warming.warmupTime = 2.5f;
		warming.Start();
		// A warm-up of 2.5 must add up to 3 simulated seconds, since the stub's Simulate only sums
		// what it is given.
		Assert.Equal(3f, emitter.simulatedTime);
	}

	[Fact]
	public void NoticesReachTheReceiverOnlyOnceSet()
	{
		GameObject obj = new GameObject();
		Receiver receiver = obj.AddComponent<Receiver>();
		JSCrashlyticsPlugin.mObject = null;
		// With no receiver set, this notice must not appear in the receiver's log.
		JSCrashlyticsPlugin.StartAssetBundleDownload("dropped");
		JSCrashlyticsPlugin.mObject = obj;
		JSCrashlyticsPlugin.StartAssetBundleDownload("level1");
		JSCrashlyticsPlugin.FinishAssetBundleDownload("level1");
		Assert.Equal("start level1;finished level1;", receiver.notices);
	}
}
