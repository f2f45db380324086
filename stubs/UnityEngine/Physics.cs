// Stand-in for the Unity engine (UnityEngine): plain physics. Every collider is an axis-aligned box
// around its object; Physics.Raycast finds the nearest collider a ray enters (not one it starts
// inside); CharacterController.Move stops on a collider below; a Rigidbody falls with its velocity
// plus gravity until it meets a collider, then stops and gets OnCollisionEnter.

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;

		public Transform transform { get { return collider.transform; } }
	}

	public class Collision
	{
		public Collider collider;

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public Vector3 center;

		internal abstract Vector3 Size { get; }

		public Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Size); } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override Vector3 Size { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override Vector3 Size { get { return Vector3.one * (2f * radius); } }
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		public float height = 2f;

		internal override Vector3 Size { get { return new Vector3(2f * radius, height, 2f * radius); } }
	}

	public class CharacterController : CapsuleCollider
	{
		bool m_Grounded;

		public bool isGrounded { get { return m_Grounded; } }

		/// <summary>Moves freely sideways; going down, it stops on the first collider below.</summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + new Vector3(motion.x, 0f, motion.z);
			transform.position = p;
			m_Grounded = false;
			RaycastHit hit;
			Vector3 feet = new Vector3(bounds.center.x, bounds.min.y + 0.01f, bounds.center.z);
			if (motion.y <= 0f && Physics.Cast(feet, -Vector3.up, 0.02f - motion.y, gameObject, out hit))
			{
				p.y += hit.point.y - bounds.min.y;
				m_Grounded = true;
			}
			else
				p.y += motion.y;
			transform.position = p;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		internal bool resting;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			return Cast(origin, direction, distance, null, out hitInfo);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Cast(origin, direction, Mathf.Infinity, null, out hitInfo);
		}

		/// <summary>The nearest enabled, active collider the ray enters, skipping the ignored hierarchy.</summary>
		internal static bool Cast(Vector3 origin, Vector3 direction, float distance, GameObject ignore, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			Transform ignored = ignore != null ? ignore.transform.root : null;
			float best = distance;
			foreach (Collider c in Engine.colliders)
			{
				if (!c.enabled || !c.gameObject.activeInHierarchy || c.transform.root == ignored)
					continue;
				float t;
				if (Enters(origin, d, c.bounds, out t) && t <= best)
				{
					best = t;
					hitInfo.collider = c;
				}
			}
			if (hitInfo.collider == null)
				return false;
			hitInfo.distance = best;
			hitInfo.point = origin + d * best;
			return true;
		}

		static bool Enters(Vector3 o, Vector3 d, Bounds b, out float enter)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] origin = { o.x, o.y, o.z }, dir = { d.x, d.y, d.z };
			float[] min = { b.min.x, b.min.y, b.min.z }, max = { b.max.x, b.max.y, b.max.z };
			enter = 0f;
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(dir[i]) < 1e-8f)
				{
					if (origin[i] < min[i] || origin[i] > max[i])
						return false;
					continue;
				}
				float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			enter = near;
			return near <= far && near >= 0f;
		}

		/// <summary>Moves each falling body one step; the first collider in its way stops it.</summary>
		internal static void Step(float dt)
		{
			if (dt <= 0f)
				return;
			foreach (Rigidbody body in Engine.bodies.ToArray())
			{
				if (body.resting || body.destroyed || !body.gameObject.activeInHierarchy)
					continue;
				body.velocity = body.velocity + gravity * dt;
				Vector3 step = body.velocity * dt;
				RaycastHit hit;
				if (Cast(body.transform.position, step, step.magnitude, body.gameObject, out hit))
				{
					body.transform.position = hit.point;
					body.velocity = Vector3.zero;
					body.resting = true;
					body.gameObject.Broadcast("OnCollisionEnter", new Collision { collider = hit.collider });
				}
				else
					body.transform.position = body.transform.position + step;
			}
		}
	}
}
