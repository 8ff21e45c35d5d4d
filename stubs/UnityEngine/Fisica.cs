// Stand-in for the Unity engine's physics: a plain kinematic model with no collision response.
// Wheeled bodies drive and turn as a bicycle on flat ground; boxes send trigger and collision
// messages when they start to overlap; rays hit boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Moves each body once per fixed step in Paso and sets its velocity directly, flat on the
	/// ground; unlike Unity, bodies pass through one another, feel no gravity, and only enter
	/// messages are sent, never stay or exit ones.
	/// </summary>
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public float mass = 1;
		public Vector3 centerOfMass;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			float dt = Time.fixedDeltaTime;
			// The velocity changes at once, whereas Unity applies an added force at the next
			// physics step.
			velocity = velocity + (mode == ForceMode.VelocityChange ? force : mode == ForceMode.Impulse ? force / mass
				: mode == ForceMode.Acceleration ? force * dt : force / mass * dt);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		/// <summary>
		/// The box keeps its unrotated size along the world axes and ignores scale, unlike Unity's
		/// box, which turns and scales with its object.
		/// </summary>
		internal Vector3 Minimo { get { return transform.position + transform.rotation * center - size / 2; } }
		internal Vector3 Maximo { get { return transform.position + transform.rotation * center + size / 2; } }
		internal bool Activo { get { return enabled && !Destruido && gameObject.activeInHierarchy; } }
		internal bool Solapa(BoxCollider otro)
		{
			Vector3 a0 = Minimo, a1 = Maximo, b0 = otro.Minimo, b1 = otro.Maximo;
			return a0.x <= b1.x && b0.x <= a1.x && a0.y <= b1.y && b0.y <= a1.y && a0.z <= b1.z && b0.z <= a1.z;
		}
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
	}

	public struct WheelHit
	{
		public Collider collider;
		public float sidewaysSlip;
	}

	public sealed class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float motorTorque;
		public float steerAngle;
		public float rpm;
		public WheelFrictionCurve forwardFriction = new WheelFrictionCurve { stiffness = 1 };
		public WheelFrictionCurve sidewaysFriction = new WheelFrictionCurve { stiffness = 1 };
		internal Rigidbody Cuerpo;

		/// <summary>True where a solid box lies under the wheel; the highest one is the hit.</summary>
		public bool GetGroundHit(out WheelHit hit)
		{
			hit = default(WheelHit);
			Vector3 p = transform.position;
			Transform propio = transform.root;
			BoxCollider suelo = null;
			foreach (BoxCollider b in Physics.Cajas())
			{
				if (b.isTrigger || b.transform.root == propio) continue;
				Vector3 min = b.Minimo, max = b.Maximo;
				// Any box whose bottom lies below the wheel counts, however far down, while Unity
				// only finds ground within the wheel's radius and suspension reach.
				if (p.x >= min.x && p.x <= max.x && p.z >= min.z && p.z <= max.z && min.y <= p.y && (suelo == null || max.y > suelo.Maximo.y))
					suelo = b;
			}
			if (suelo == null) return false;
			hit.collider = suelo;
			if (Cuerpo != null)
			{
				Quaternion giroRueda = transform.root.rotation * Quaternion.Euler(0, steerAngle, 0);
				hit.sidewaysSlip = Vector3.Dot(Cuerpo.velocity, giroRueda * Vector3.right);
			}
			return true;
		}
	}

	public sealed class ContactPoint { }

	public sealed class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public sealed class Camera : Behaviour
	{
		public static Camera main
		{
			get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.GetComponent<Camera>(); }
		}
		/// <summary>Menus place their 3D buttons in screen pixels: the ray starts at the point and looks along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward); }
	}

	public static class Physics
	{
		static readonly HashSet<(BoxCollider, BoxCollider)> dentro = new HashSet<(BoxCollider, BoxCollider)>();

		internal static IEnumerable<BoxCollider> Cajas()
		{
			List<BoxCollider> cajas = new List<BoxCollider>();
			foreach (GameObject g in Motor.Objetos)
				if (g.activeInHierarchy)
					foreach (Component c in g.Componentes) if (c is BoxCollider b && b.Activo) cajas.Add(b);
			return cajas;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			float mejor = float.MaxValue;
			foreach (BoxCollider b in Cajas())
			{
				float t = Corte(ray, b.Minimo, b.Maximo);
				if (t >= 0 && t <= distance && t < mejor)
				{
					mejor = t;
					hitInfo = new RaycastHit { collider = b };
				}
			}
			return hitInfo.collider != null;
		}

		static float Corte(Ray r, Vector3 min, Vector3 max)
		{
			float desde = 0, hasta = float.MaxValue;
			float[] o = { r.origin.x, r.origin.y, r.origin.z }, d = { r.direction.x, r.direction.y, r.direction.z };
			float[] a = { min.x, min.y, min.z }, b = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9) { if (o[i] < a[i] || o[i] > b[i]) return -1; continue; }
				float t1 = (a[i] - o[i]) / d[i], t2 = (b[i] - o[i]) / d[i];
				desde = Math.Max(desde, Math.Min(t1, t2));
				hasta = Math.Min(hasta, Math.Max(t1, t2));
			}
			return desde <= hasta ? desde : -1;
		}

		/// <summary>One fixed step: move each body, then send the trigger and collision messages that start now.</summary>
		internal static void Paso(float dt)
		{
			Rigidbody[] cuerpos = Motor.Objetos.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null).ToArray();
			foreach (Rigidbody rb in cuerpos) Mover(rb, dt);

			List<BoxCollider> cajas = Cajas().ToList();
			dentro.RemoveWhere(p => !p.Item1.Activo || !p.Item2.Activo);
			foreach (Rigidbody rb in cuerpos)
			{
				BoxCollider caja = rb.GetComponent<BoxCollider>();
				if (caja == null || !caja.Activo || caja.isTrigger) continue;
				foreach (BoxCollider otra in cajas)
				{
					if (otra.transform.root == rb.transform.root) continue;
					bool esTrigger = otra.isTrigger;
					bool otroCuerpo = otra.GetComponent<Rigidbody>() != null;
					if (!esTrigger && !otroCuerpo) continue;
					var par = (caja, otra);
					if (!caja.Solapa(otra)) { dentro.Remove(par); continue; }
					if (!dentro.Add(par)) continue;
					if (esTrigger)
					{
						Enviar(otra.gameObject, "OnTriggerEnter", caja);
						Enviar(rb.gameObject, "OnTriggerEnter", otra);
					}
					else if (dentro.Add((otra, caja)))
					{
						Enviar(rb.gameObject, "OnCollisionEnter", Choque(otra.gameObject));
						Enviar(otra.gameObject, "OnCollisionEnter", Choque(rb.gameObject));
					}
				}
			}
		}

		static Collision Choque(GameObject otro)
		{
			// The contact carries no point or normal, unlike Unity's contacts.
			return new Collision { gameObject = otro, contacts = new[] { new ContactPoint() } };
		}

		static void Enviar(GameObject go, string mensaje, object argumento)
		{
			foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>().Where(m => m.gameObject == go && m.enabled && m.Despierto))
				Motor.Invocar(mb, mensaje, argumento);
		}

		static void Mover(Rigidbody rb, float dt)
		{
			Transform t = rb.transform;
			WheelCollider[] ruedas = rb.gameObject.GetComponentsInChildren<WheelCollider>().Where(w => w.gameObject.activeInHierarchy).ToArray();
			Vector3 v = rb.velocity;
			if (ruedas.Length > 0)
			{
				Vector3 delante = t.forward;
				float rapidez = Vector3.Dot(v, delante);
				rapidez += ruedas.Sum(w => w.motorTorque / w.radius) / rb.mass * dt;
				WheelCollider[] giran = ruedas.Where(w => w.steerAngle != 0).ToArray();
				if (giran.Length > 0)
				{
					float angulo = giran.Average(w => w.steerAngle);
					float batalla = ruedas.Max(w => w.transform.localPosition.z) - ruedas.Min(w => w.transform.localPosition.z);
					if (batalla <= 0) batalla = 1;
					double guinada = rapidez * Math.Tan(angulo * Math.PI / 180) / batalla * dt * 180 / Math.PI;
					t.rotation = Quaternion.Euler(0, (float)guinada, 0) * t.rotation;
				}
				rapidez *= 1 / (1 + rb.drag * dt);
				v = t.forward * rapidez;
				foreach (WheelCollider w in ruedas) { w.Cuerpo = rb; w.rpm = (float)(rapidez / (2 * Math.PI * w.radius) * 60); }
			}
			else v = v * (1 / (1 + rb.drag * dt));
			v.y = 0;
			rb.velocity = v;
			t.position = t.position + v * dt;
		}
	}
}
