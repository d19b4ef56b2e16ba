// Stand-in of Unity's physics (UnityEngine), plain: box colliders, overlap tests for trigger events
// and a raycast.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		Vector3 extents
		{
			get
			{
				return Abs(Vector3.Scale(transform.lossyScale, size)) * 0.5f;
			}
		}

		static Vector3 Abs(Vector3 v)
		{
			return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
		}

		/// <summary>
		/// Tested along the axes of both boxes.
		/// </summary>
		internal bool Overlaps(BoxCollider other)
		{
			return Reaches(other) && other.Reaches(this);
		}

		bool Reaches(BoxCollider other)
		{
			Quaternion relative = Quaternion.Inverse(transform.rotation) * other.transform.rotation;
			Vector3 distance = Local(other.transform.TransformPoint(other.center)), reach = extents, half = other.extents;
			foreach (Vector3 axis in new[] { Vector3.right * half.x, Vector3.up * half.y, Vector3.forward * half.z })
			{
				reach += Abs(relative * axis);
			}
			return Math.Abs(distance.x) < reach.x && Math.Abs(distance.y) < reach.y && Math.Abs(distance.z) < reach.z;
		}

		Vector3 Local(Vector3 point)
		{
			return Quaternion.Inverse(transform.rotation) * (point - transform.TransformPoint(center));
		}

		/// <summary>
		/// The distance along the ray to this box, or infinity when it misses.
		/// </summary>
		internal float Hit(Ray ray)
		{
			Vector3 origin = Local(ray.origin), direction = Quaternion.Inverse(transform.rotation) * ray.direction;
			float near = 0, far = float.PositiveInfinity;
			for (int axis = 0; axis < 3; axis++)
			{
				float first = (-extents[axis] - origin[axis]) / direction[axis];
				float second = (extents[axis] - origin[axis]) / direction[axis];
				near = Math.Max(near, Math.Min(first, second));
				far = Math.Min(far, Math.Max(first, second));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// Finds the nearest box on the mask's layers (all by default) that the ray hits within
		/// maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = ~0)
		{
			hitInfo = new RaycastHit();
			foreach (BoxCollider box in Engine.Colliders())
			{
				float distance = box.Hit(ray);
				if ((1 << box.gameObject.layer & layerMask) != 0 && distance <= maxDistance)
				{
					maxDistance = distance;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform;
		}
	}
}
