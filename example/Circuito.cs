// The host's circuit scene and race prefabs: the one layout that all 18 CIRCUITO_* scenes share
// (a flat ring road with its waypoints, finish line, grid, start lights, touch controls, gauges
// and minimap icons) and the player's and rivals' trucks under their Resources paths. The real
// scenes, models and prefabs are not here. The numbers are tuned on the engine stand-in so that
// every lap takes a little more than the 30 s that a finish-line trigger stays off after a pass:
// a flying lap takes the rivals 33 s (Hard, 150) to 45 s (Easy, 80), and the player, tilting 0.2
// with the accelerator held in the Acelerometro mode, about 40 s.
using System;
using UnityEngine;

public static partial class Escenas
{
	public const float RadioCircuito = 168;    // metres, the ring's centre line, round the origin
	const int NumeroWaypoints = 18;            // 59 m apart, beyond ControlTruckIA's 40 m
	const float AnchoCarretera = 30;
	const float DistanciaPrimerWaypoint = 70;  // metres of road from the line to Waypoint_1, past the grid

	/// <summary>A point of the ring: the arc run from the finish line and a sideways offset (+ outward).</summary>
	public static Vector3 PuntoCircuito(float recorrido, float lateral = 0)
	{
		double a = recorrido / RadioCircuito;
		float r = RadioCircuito + lateral;
		return new Vector3((float)(-r * Math.Cos(a)), 0, (float)(r * Math.Sin(a)));
	}

	/// <summary>The heading along the road (clockwise from above: the trucks turn right).</summary>
	static Quaternion GiroCircuito(float recorrido)
	{
		return Quaternion.Euler(0, (float)(recorrido / RadioCircuito * 180 / Math.PI), 0);
	}

	static void Circuito()
	{
		Comunes();
		GameObject carretera = Objeto("Carretera", typeof(BoxCollider));
		carretera.tag = "Carretera";
		BoxCollider suelo = carretera.GetComponent<BoxCollider>();
		suelo.center = new Vector3(0, -0.5f, 0);
		suelo.size = new Vector3(2 * RadioCircuito + 2 * AnchoCarretera, 1, 2 * RadioCircuito + 2 * AnchoCarretera);

		// The rivals' route: Waypoint_1 ahead of the grid, each one pointing to the next, round the ring.
		float paso = (float)(2 * Math.PI * RadioCircuito / NumeroWaypoints);
		Waypoint[] waypoints = new Waypoint[NumeroWaypoints];
		for (int i = 0; i < NumeroWaypoints; i++)
		{
			waypoints[i] = Objeto("Waypoint_" + (i + 1), typeof(Waypoint)).GetComponent<Waypoint>();
			waypoints[i].transform.position = PuntoCircuito(DistanciaPrimerWaypoint + i * paso);
		}
		for (int i = 0; i < NumeroWaypoints; i++) waypoints[i].Siguiente = waypoints[(i + 1) % NumeroWaypoints];

		// The finish line across the road, one trigger per truck's tag; the grid just past it, two
		// abreast, the rivals ahead (Punto_1 in front) and the player (Punto_10) at the back.
		string[] etiquetas = { "Player", "Player1", "Player2", "Player3", "Player4", "Player5", "Player6", "Player7", "Player8", "Player9" };
		foreach (string etiqueta in etiquetas)
		{
			GameObject meta = Objeto("Meta_" + etiqueta, typeof(BoxCollider), typeof(Posicionador));
			meta.transform.position = PuntoCircuito(0) + new Vector3(0, 1, 0);
			BoxCollider caja = meta.GetComponent<BoxCollider>();
			caja.isTrigger = true;
			caja.size = new Vector3(AnchoCarretera, 4, 1);
			meta.GetComponent<Posicionador>().TagCoche = etiqueta;
		}
		for (int n = 1; n <= 10; n++)
		{
			float recorrido = 8 + 9 * ((10 - n) / 2);
			GameObject punto = Objeto("Punto_" + n);
			punto.transform.position = PuntoCircuito(recorrido, n % 2 == 0 ? 4 : -4);
			punto.transform.rotation = GiroCircuito(recorrido);
		}

		GameObject logica = Objeto("GameLogic");
		Rellenar(logica.AddComponent<GestionarSalida>());
		logica.AddComponent<GameLogic>();
		Objeto("ConfiguradorPartida", typeof(ConfiguradorPartida));
		foreach (string boton in new[] { "ControlACELERADOR", "ControlFRENAR", "ControlDERECHA", "ControlIZQUIERDA",
			"ControlMITAD_IZQUIERDA", "ControlMITAD_DERECHA", "ControlNITRO" })
			Imagen(boton);
		Objeto("Controles", typeof(Controles));

		// The four gauges across the top of the screen (GUI rects, y from the top).
		float lado = Screen.width / 8f;
		string[] indicadores = { "IndicadorVelocimetro", "IndicadorNivelDepositoNitro", "IndicadorNitroInyectado", "IndicadorEngineStatus" };
		for (int i = 0; i < indicadores.Length; i++)
		{
			IndicadorAnalogico indicador = Objeto(indicadores[i], typeof(IndicadorAnalogico)).GetComponent<IndicadorAnalogico>();
			Rellenar(indicador);
			indicador.Encuadre = i == 0 ? new Rect(Screen.width - lado * 1.2f, lado * 0.1f, lado, lado)
				: new Rect(lado * 0.1f + (i - 1) * lado * 0.7f, lado * 0.1f, lado * 0.6f, lado * 0.6f);
		}
		foreach (string etiqueta in etiquetas)
		{
			GameObject icono = Objeto("IconoMiniMap_" + etiqueta, typeof(ObjetoMiniMap));
			icono.transform.position = new Vector3(0, 200, 0);
			icono.GetComponent<ObjetoMiniMap>().TagObjetivo = etiqueta;
		}
		Objeto("EfectosEspeciales", typeof(EfectosEspeciales));
	}

	static void RegistrarRecursos()
	{
		Motor.RegistrarRecurso("Coches_Player/Truck_Player", (Func<GameObject>)TruckPlayer);
		Motor.RegistrarRecurso("Coches_IA/Truck_IA_0", (Func<GameObject>)TruckIA);
		string[] nombres = { "Blanco", "Rojo", "Azul", "Verde", "Amarillo" };
		Color[] colores = { new Color(1, 1, 1), new Color(1, 0, 0), new Color(0, 0, 1), new Color(0, 1, 0), new Color(1, 1, 0) };
		for (int i = 0; i < nombres.Length; i++)
			Motor.RegistrarRecurso("MaterialesIA/" + nombres[i], new Material { name = nombres[i], color = colores[i] });
	}

	/// <summary>A truck's body: rigidbody, solid box, engine sound and four wheels, the front ones 3 m
	/// ahead of the back ones (the wheelbase of the stand-in's steering). Only torque over mass
	/// counts there, so masses are small for the scripts' torques.</summary>
	static WheelCollider[] Camion(GameObject raiz, float masa)
	{
		Rigidbody cuerpo = raiz.AddComponent<Rigidbody>();
		cuerpo.mass = masa;
		BoxCollider caja = raiz.AddComponent<BoxCollider>();
		caja.center = new Vector3(0, 1.5f, 0);
		caja.size = new Vector3(2.5f, 3, 6);
		raiz.AddComponent<AudioSource>().clip = new AudioClip { name = "Motor" };
		string[] nombres = { "RuedaDelanteraIzquierda", "RuedaDelanteraDerecha", "RuedaTraseraIzquierda", "RuedaTraseraDerecha" };
		WheelCollider[] ruedas = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject rueda = Hijo(raiz, nombres[i], typeof(WheelCollider));
			rueda.transform.localPosition = new Vector3(i % 2 == 0 ? -1.1f : 1.1f, 0.5f, i < 2 ? 1.5f : -1.5f);
			ruedas[i] = rueda.GetComponent<WheelCollider>();
		}
		return ruedas;
	}

	static GameObject Hijo(GameObject padre, string nombre, params Type[] componentes)
	{
		GameObject hijo = Objeto(nombre, componentes);
		hijo.transform.parent = padre.transform;
		return hijo;
	}

	static GameObject TruckPlayer()
	{
		GameObject truck = new GameObject("Truck_Player") { tag = "Player" };
		WheelCollider[] ruedas = Camion(truck, 72);
		ControlTruckPlayer control = truck.AddComponent<ControlTruckPlayer>();
		control.FrontLeftWheel = ruedas[0]; control.FrontRightWheel = ruedas[1];
		control.BackLeftWheel = ruedas[2]; control.BackRightWheel = ruedas[3];
		// Shifts up at 13, 17 and 22 m/s and tops out at 30 m/s in fourth (32 with nitro's 500).
		control.EngineTorque = 450;
		control.GearRatio = new float[] { 12, 9, 7, 5.5f };
		Rellenar(control);
		Volante volante = truck.AddComponent<Volante>();
		volante.ao = Hijo(truck, "VolanteCabina");
		volante.ColliderRuedaDireccion = ruedas[0];
		Rellenar(volante);
		Collisionador golpes = truck.AddComponent<Collisionador>();
		golpes.Cristales = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			golpes.Cristales[i] = Hijo(truck, "Cristales_" + i, typeof(Renderer));
			golpes.Cristales[i].SetActive(i == 0);
		}
		Rellenar(golpes);
		Hijo(truck, "SombraPlayer", typeof(FollowTransform)).GetComponent<FollowTransform>().targetTransform = truck.transform;
		return truck;
	}

	static GameObject TruckIA()
	{
		GameObject truck = new GameObject("Truck_IA_0");
		WheelCollider[] ruedas = Camion(truck, 100);
		ControlTruckIA control = truck.AddComponent<ControlTruckIA>();
		control.FrontLeftWheel = ruedas[0]; control.FrontRightWheel = ruedas[1];
		control.BackLeftWheel = ruedas[2]; control.BackRightWheel = ruedas[3];
		// With the half throttle they use near a waypoint, ConfiguradorPartida's torques of 150 to 80
		// give top speeds of 31 to 22.6 m/s; they keep to the ring about 7 m inside its centre line.
		control.DivisorDrag = 160;
		control.GiroMaximo = 12;
		control.WaypointString = "Waypoint_1";
		control.Shadow = Hijo(truck, "Sombra");
		GameObject chasis = Hijo(truck, "Chasis");
		GameObject carroceria = Hijo(chasis, "Carroceria", typeof(Renderer));
		Hijo(carroceria, "Ventanas", typeof(Renderer));
		return truck;
	}
}
