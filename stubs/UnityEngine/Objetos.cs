// Stand-in for the Unity engine: objects, components, the transform hierarchy and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool Destruido;
		string nombre;
		public virtual string name { get { return nombre; } set { nombre = value; } }

		public static implicit operator bool(Object o) { return o is not null && !o.Destruido; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Motor.Instanciar(original, position, rotation); }
		public static void Destroy(Object obj) { Motor.Destruir(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			if (go != null) go.transform.root.gameObject.Conservar = true;
		}
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> Componentes = new List<Component>();
		internal bool Conservar;
		internal Func<GameObject> Constructor;
		bool activo = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Unir(transform);
			Motor.Registrar(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy { get { return activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			activo = value;
			if (value && activeInHierarchy) Motor.Despertar(this);
		}

		void Unir(Component c) { c.gameObject = this; Componentes.Add(c); }

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType);
			Unir(c);
			Motor.ComponenteAnadido(c);
			return c;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			foreach (Component c in Componentes) if (!c.Destruido && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (Component c in Componentes) if (!c.Destruido && c.GetType().Name == type) return c;
			return null;
		}
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> lista = new List<T>();
			Recoger(this, lista);
			return lista.ToArray();
		}
		static void Recoger<T>(GameObject go, List<T> lista) where T : Component
		{
			foreach (Component c in go.Componentes) if (c is T t && !c.Destruido) lista.Add(t);
			foreach (Transform hijo in go.transform.Hijos) Recoger(hijo.gameObject, lista);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public static GameObject Find(string name)
		{
			// Matches the whole name only, unlike Unity's GameObject.Find, which reads a name
			// containing '/' as a path through the hierarchy.
			foreach (GameObject go in Motor.Objetos) if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that no object carries gives null here. Unity throws for a tag that is not
			// defined.
			foreach (GameObject go in Motor.Objetos) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> lista = new List<GameObject>();
			foreach (GameObject go in Motor.Objetos) if (go.tag == tag && go.activeInHierarchy) lista.Add(go);
			return lista.ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Renderer renderer { get { return gameObject.renderer; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so setting it calls no OnEnable or OnDisable, unlike Unity's
		/// Behaviour.enabled.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool Despierto, Iniciado;

		public Coroutine StartCoroutine(IEnumerator routine) { return Motor.IniciarCorrutina(this, routine); }
	}

	public sealed class Transform : Component
	{
		Transform padre;
		internal readonly List<Transform> Hijos = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return padre; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				padre?.Hijos.Remove(this);
				padre = value;
				padre?.Hijos.Add(this);
				position = p; rotation = r;
			}
		}
		public Transform root { get { return padre == null ? this : padre.root; } }

		public Vector3 position
		{
			// The world position leaves out the parents' localScale. Unity scales the local
			// position by the parents' scale before rotating it.
			get { return padre == null ? localPosition : padre.position + padre.rotation * localPosition; }
			set { localPosition = padre == null ? value : Quaternion.Inverse(padre.rotation) * (value - padre.position); }
		}
		public Quaternion rotation
		{
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value; }
		}
		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			// Keeps only the turn about the vertical axis, so any up or down part of the value is
			// dropped. Unity's setter uses the full direction through Quaternion.LookRotation.
			set { rotation = Quaternion.Euler(0, (float)(Math.Atan2(value.x, value.z) * 180 / Math.PI), 0); }
		}
		public Vector3 right { get { return rotation * Vector3.right; } }
		/// <summary>The rotation as Euler angles in degrees, 0 to 360, in Quaternion.Euler's order.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				Quaternion q = rotation;
				double x = Math.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1));
				double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
				double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
				Func<double, float> grados = a => (float)((a * 180 / Math.PI + 360) % 360);
				return new Vector3(grados(x), grados(y), grados(z));
			}
		}

		/// <summary>Turns by Euler angles in degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		/// <summary>
		/// Ignores scale, unlike Unity, which also divides by the transform's lossy scale.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 position) { return Quaternion.Inverse(rotation) * (position - this.position); }

		public Transform Find(string name)
		{
			Transform actual = this;
			foreach (string parte in name.Split('/'))
			{
				actual = actual.Hijos.Find(h => h.gameObject.name == parte);
				if (actual == null) return null;
			}
			return actual;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float Segundos;
		public WaitForSeconds(float seconds) { Segundos = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour Dueno;
		internal IEnumerator Rutina;
		internal object Espera;
		internal double Hasta;
		internal int Frame;
		internal bool Terminada;
	}
}
