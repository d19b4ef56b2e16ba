// Stand-in of Unity's Transform (UnityEngine): position, rotation and scale in a parent hierarchy.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform mParent;
		List<Transform> children = new List<Transform>();

		/// <summary>
		/// Keeps the world position and rotation, as Unity does.
		/// </summary>
		public Transform parent
		{
			get { return mParent; }
			// localScale is left unchanged, so the world scale takes on the new parent's scale,
			// unlike Unity, which also adjusts localScale to keep the world scale.
			set
			{
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				mParent?.children.Remove(this);
				mParent = value;
				mParent?.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public Vector3 position
		{
			get { return mParent ? mParent.TransformPoint(localPosition) : localPosition; }
			set { localPosition = mParent ? mParent.InverseTransformPoint(value) : value; }
		}

		public Quaternion rotation
		{
			get { return mParent ? mParent.rotation * localRotation : localRotation; }
			set { localRotation = mParent ? Quaternion.Inverse(mParent.rotation) * value : value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		internal Vector3 lossyScale
		{
			get { return mParent ? Vector3.Scale(mParent.lossyScale, localScale) : localScale; }
		}

		internal Vector3 TransformPoint(Vector3 point)
		{
			point = localPosition + localRotation * Vector3.Scale(localScale, point);
			return mParent ? mParent.TransformPoint(point) : point;
		}

		Vector3 InverseTransformPoint(Vector3 point)
		{
			point = Quaternion.Inverse(localRotation) * ((mParent ? mParent.InverseTransformPoint(point) : point) - localPosition);
			return new Vector3(point.x / localScale.x, point.y / localScale.y, point.z / localScale.z);
		}

		public void Rotate(Vector3 eulers)
		{
			localRotation = localRotation * Quaternion.Euler(eulers);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(worldPosition - position, worldUp);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}
}
