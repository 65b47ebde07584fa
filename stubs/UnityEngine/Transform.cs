// Stand-in for the Unity engine: Transform and RectTransform. Children follow their parent's
// position and rotation; scale is kept but not applied to positions.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform up;
		internal List<Transform> children = new List<Transform>();
		internal Vector3 local = Vector3.zero;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get { return local; } set { local = value; } }

		public Vector3 position
		{
			get { return up == null ? local : up.position + up.rotation * local; }
			set { local = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position); }
		}

		// A rotation given to a transform is normalised.
		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set
			{
				Quaternion q = value.normalised();
				localRotation = up == null ? q : Quaternion.Inverse(up.rotation) * q;
			}
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles(); } }

		// Setting the parent keeps the world position and rotation.
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		internal Transform root { get { return up == null ? this : up.root; } }

		public void Translate(Vector3 translation) { position += rotation * translation; }

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		public void LookAt(Transform target)
		{
			Vector3 direction = target.position - position;
			if (direction != Vector3.zero) rotation = Quaternion.LookRotation(direction);
		}
	}

	public sealed class RectTransform : Transform { }
}
