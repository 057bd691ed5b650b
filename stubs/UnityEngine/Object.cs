// Stand-in for the Unity engine, which no registry serves: objects, components and cloning, with
// only the members that src/ and the start call. It draws nothing and plays no sound.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public override string ToString() => name;

		/// <summary>
		/// Clones the object of original with its components and children, puts the clone in the
		/// scene and points its references to parts of the original at the clone's own parts.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component) original).gameObject;
			var parts = new Dictionary<Object, Object>();
			var copy = source.Clone(parts);
			copy.name = source.name + "(Clone)";
			var shift = position - source.transform.position;
			foreach (var part in parts.Values.OfType<Component>())
			{
				if (part is Transform moved)
					moved.position = moved.position + shift;
				for (var type = part.GetType(); type.Namespace != "UnityEngine"; type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						if (field.GetValue(part) is Object value && parts.TryGetValue(value, out var own))
							field.SetValue(part, own);
			}
			copy.transform.rotation = rotation;
			Engine.Add(copy);
			return parts[original];
		}

		/// <summary>
		/// Removes the object and its children at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			Engine.doomed.Add((GameObject) obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		internal List<Component> components = new List<Component>();

		public GameObject(string name, params Component[] parts)
		{
			this.name = name;
			components.Add(new Transform());
			components.AddRange(parts);
			components.ForEach(part => part.gameObject = this);
		}

		public Transform transform => (Transform) components[0];

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public static GameObject Find(string name) => Engine.scene.Find(obj => obj.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(obj => obj.tag == tag).ToArray();

		internal GameObject Clone(Dictionary<Object, Object> parts)
		{
			var copy = (GameObject) MemberwiseClone();
			parts[this] = copy;
			copy.components = components.ConvertAll(part =>
			{
				var own = part.Copy();
				own.gameObject = copy;
				return (Component) (parts[part] = own);
			});
			copy.transform.children = transform.children.ConvertAll(child => child.gameObject.Clone(parts).transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public Renderer renderer => (Renderer) GetComponent(typeof(Renderer));

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual Component Copy() => (Component) MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Runs the routine to its first yield at once; the engine resumes it in later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, steps = routine });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.Euler(0, 0, 0);

		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		public void SetParent(Transform parent)
		{
			parent.children.Add(this);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		public bool enabled = true;

		internal override Component Copy()
		{
			var copy = (Renderer) base.Copy();
			copy.material = new Material { mainTexture = material.mainTexture };
			return copy;
		}
	}

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class Texture2D : Object
	{
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Rigidbody2D : Component
	{
	}

	public class CircleCollider2D : Component
	{
		public float radius = 0.5f;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}
}
