// Plain stand-in for the host game and Unity, with no physics.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityEngine
{
	public record struct ContactPoint(Vector3 normal);
	public record Collision(ContactPoint[] contacts);

	public class Component
	{
		public GameObject gameObject;
	}
	public class MonoBehaviour : Component
	{
	}
	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}
	public class GameObject
	{
		private List<Component> components = new();
		public T AddComponent<T>() where T : Component, new()
		{
			components.Add(new T { gameObject = this });
			return (T)components[^1];
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Only non-public instance methods are found here, and components without the method are
		/// skipped silently, whereas Unity also calls public ones and by default logs an error when
		/// no receiver exists.
		/// </summary>
		public void SendMessage(string methodName, params object[] value)
		{
			foreach (var component in components)
				component.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, value);
		}
	}
}

public enum StartState { Flying }

public class Part : MonoBehaviour
{
}

public class PartModule : MonoBehaviour
{
	public Part part;
	public virtual void OnStart(StartState state)
	{
	}
}

public static class HostExtensions
{
	public static T GetComponentCached<T>(this Component component, ref T cached) => cached ??= component.gameObject.GetComponent<T>();
	extension(ref Vector3 vector)
	{
		public static Vector3 zero => Vector3.Zero;
		public void Normalize() => vector = Vector3.Normalize(vector);
	}
}
