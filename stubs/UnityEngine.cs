// Stands in for the Unity engine, with only the members the scripts call.
using System;
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();

		public List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component component in components)
			{
				// Methods that are missing or not public are skipped silently; Unity also calls
				// private ones and by default logs an error when none receives.
				component.GetType().GetMethod(methodName)?.Invoke(component, new object[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}

		public Component GetComponentInChildren(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Light : Component
	{
		public Color color;

		/// <summary>
		/// Starts false, unlike a Unity Light, which starts enabled.
		/// </summary>
		public bool enabled;
	}

	public class ParticleEmitter : Component
	{
		public float simulatedTime;

		public void Simulate(float seconds)
		{
			simulatedTime += seconds;
		}
	}

	public class Transform
	{
		public Quaternion rotation = Quaternion.Identity;

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			float radians = MathF.PI / 180f;
			Quaternion turn = Quaternion.CreateFromYawPitchRoll(yAngle * radians, xAngle * radians, zAngle * radians);
			rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public record struct Color(float r, float g, float b)
	{
		public static Color white = new(1, 1, 1);
		public static Color red = new(1, 0, 0);
		public static Color green = new(0, 1, 0);
		public static Color blue = new(0, 0, 1);
		public static Color yellow = new(1, 1, 0);
	}

	public static class Time
	{
		public static float deltaTime;
	}
}
