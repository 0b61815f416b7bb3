/*
 * Makes a part bounce by attaching a component that saves its rigidbody velocity each physics step
 * and, on collision, sets the velocity to that saved value reflected about the averaged contact
 * normal and scaled by bounciness.
 */
using System;

using UnityEngine;

namespace WorldCup2014
{
	public class ModuleBounce : PartModule
	{
		public float bounciness = 0.5f;

		public override void OnStart(StartState state)
		{
			// Adds the collider component at most once per object.
			if (gameObject.GetComponent<ModuleBounceCollider>() != null)
				return;
			var newCollider = gameObject.AddComponent<ModuleBounceCollider>();
			newCollider.bounciness = bounciness;
			newCollider.part = part;
		}
	}

	public class ModuleBounceCollider : MonoBehaviour
	{
		public float bounciness = 0.5f;
		public Part part;
		private Vector3 lastVel = Vector3.zero;
		private Rigidbody _rigidbody;

		private void FixedUpdate()
		{
			if (this.GetComponentCached<Rigidbody>(ref _rigidbody) != null)
				lastVel = this.GetComponentCached<Rigidbody>(ref _rigidbody).velocity;
		}

		private void OnCollisionEnter(Collision col)
		{
			// obtain surface normal
			Vector3 n = Vector3.zero;
			var contacts = col.contacts;
			for(int i = contacts.Length - 1; i >= 0; --i)
				n += contacts[i].normal;
			n.Normalize();

			Vector3 v0, v1;
			v0 = lastVel;
			// Reflects v0 about n and scales it, e.g. v0=(0,-10,0), n=(0,1,0), bounciness 0.5
			// gives (0,5,0).
			v1 = bounciness * (-2 * (Vector3.Dot(v0, n) * n) + v0);

			if (this.GetComponentCached<Rigidbody>(ref _rigidbody) != null)
				this.GetComponentCached<Rigidbody>(ref _rigidbody).velocity = v1;
		}
	}
}
