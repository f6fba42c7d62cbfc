// Stand-in for the engine's 2D physics: Rigidbody2D steps (forces, gravity, drag) and the collider and contact
// types. Contacts are not computed; the start reports them through Engine.Touch.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);

		internal static void Step(float dt)
		{
			foreach (var g in Engine.Live())
			{
				if (!g.activeInHierarchy) continue;
				var rb = g.GetComponent<Rigidbody2D>();
				if (rb != null) rb.Step(dt);
			}
		}
	}

	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>
		/// A mass of zero here makes Step divide the force by zero, unlike Unity, which keeps mass
		/// above a small minimum.
		/// </summary>
		public float mass = 1;
		public float drag;
		public float gravityScale = 1;
		Vector2 force;

		public void AddForce(Vector2 f) { force += f; }

		internal void Step(float dt)
		{
			velocity += (Physics2D.gravity * gravityScale + force / mass) * dt;
			velocity *= 1f / (1f + dt * drag);
			force = Vector2.zero;
			transform.position += (Vector3)(velocity * dt);
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
	}
	public sealed class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }
	public sealed class CircleCollider2D : Collider2D { public float radius = 0.5f; }
	public sealed class PolygonCollider2D : Collider2D { }

	public struct ContactPoint2D
	{
		public Vector2 point;
		public Vector2 normal;
	}

	public sealed class Collision2D
	{
		public GameObject gameObject;
		public Collider2D collider;
		public ContactPoint2D[] contacts;
		public Transform transform { get { return gameObject.transform; } }
	}
}
