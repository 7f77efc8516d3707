// Stand-in for the Unity engine's physics and cameras: capsule colliders round their transform,
// raycasts that leave out the Ignore Raycast layer, rigidbodies moved by the host's frames.
using System;
using System.Linq;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
	}

	public class Collider : Component
	{
		public bool enabled = true;

		internal virtual bool Cast(Ray ray, out float distance)
		{
			distance = 0f;
			return false;
		}

		// A vertical capsule of that radius and height round the transform's position. A ray that
		// starts inside it does not hit it.
		internal bool CastCapsule(Ray ray, float radius, float height, out float distance)
		{
			// The capsule here is always upright, centred on the transform and unscaled, unlike
			// the engine's capsule, which has a center, an axis direction and the transform's
			// scale.
			Vector3 c = transform.position;
			float half = Math.Max(0f, height / 2f - radius);
			Vector3 low = c - Vector3.up * half, high = c + Vector3.up * half;
			float y = Mathf.Clamp(ray.origin.y, low.y, high.y);
			distance = float.MaxValue;
			if (Vector3.Distance(ray.origin, new Vector3(c.x, y, c.z)) <= radius)
			{
				return false;
			}
			Vector3 o = ray.origin - c, d = ray.direction;
			float a = d.x * d.x + d.z * d.z;
			if (a > 1e-8f)
			{
				float b = o.x * d.x + o.z * d.z;
				float disc = b * b - a * (o.x * o.x + o.z * o.z - radius * radius);
				if (disc >= 0f)
				{
					float t = (-b - (float)Math.Sqrt(disc)) / a;
					float hitY = ray.origin.y + t * d.y;
					if (t >= 0f && hitY >= low.y && hitY <= high.y)
					{
						distance = t;
					}
				}
			}
			foreach (Vector3 end in new[] { low, high })
			{
				Vector3 oc = ray.origin - end;
				float b = Vector3.Dot(oc, d);
				float disc = b * b - (Vector3.Dot(oc, oc) - radius * radius);
				float t = -b - (float)Math.Sqrt(Math.Max(0f, disc));
				if (disc >= 0f && t >= 0f && t < distance)
				{
					distance = t;
				}
			}
			return distance < float.MaxValue;
		}
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		public float height = 2f;

		internal override bool Cast(Ray ray, out float distance)
		{
			return CastCapsule(ray, radius, height, out distance);
		}
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public float height = 2f;

		internal override bool Cast(Ray ray, out float distance)
		{
			return CastCapsule(ray, radius, height, out distance);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			return Raycast(new Ray(origin, direction), out hitInfo);
		}

		// The nearest enabled collider of an active object along the ray, leaving out layer 2.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Host.objects.ToArray().Where(o => o.activeInHierarchy && o.layer != 2).SelectMany(o => o.components.OfType<Collider>()))
			{
				if (c.enabled && c.Cast(ray, out float d) && d < hitInfo.distance)
				{
					Vector3 point = ray.origin + ray.direction * d;
					Vector3 axis = c.transform.position;
					// The normal here always points straight out from the vertical axis, even on a
					// hemispherical end, where the engine gives the sphere's outward normal.
					hitInfo = new RaycastHit { point = point, distance = d, collider = c, normal = (point - new Vector3(axis.x, point.y, axis.z)).normalized };
				}
			}
			return hitInfo.collider != null;
		}
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		// Moves to the point on the axes that the constraints leave free.
		public void MovePosition(Vector3 target)
		{
			Vector3 p = position;
			position = new Vector3(Free(RigidbodyConstraints.FreezePositionX) ? target.x : p.x, Free(RigidbodyConstraints.FreezePositionY) ? target.y : p.y, Free(RigidbodyConstraints.FreezePositionZ) ? target.z : p.z);
		}

		bool Free(RigidbodyConstraints axis)
		{
			return (constraints & axis) == 0;
		}

		// A force over one physics step of 0.02 s.
		public void AddForce(Vector3 force)
		{
			velocity += force * (0.02f / mass);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		public static Camera main
		{
			get
			{
				GameObject g = GameObject.FindGameObjectsWithTag("MainCamera").FirstOrDefault(o => o.GetComponent<Camera>() is Camera c && c.enabled);
				return g == null ? null : g.GetComponent<Camera>();
			}
		}

		// (0, 0) is the bottom-left of the view and (1, 1) the top-right.
		public Ray ViewportPointToRay(Vector3 position)
		{
			float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 local = new Vector3((position.x * 2f - 1f) * tan * aspect, (position.y * 2f - 1f) * tan, 1f);
			// The ray starts at the camera's position here, while the engine's starts on the near
			// clip plane.
			return new Ray(transform.position, transform.rotation * local);
		}
	}
}
