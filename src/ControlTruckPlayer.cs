using UnityEngine;
using System.Collections;

[System.Serializable]

public class ControlTruckPlayer : MonoBehaviour 
{
	//Variables de las ruedas del camion
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	private WheelHit GroundHitRuedaDelanteraDerecha;
	private WheelHit GroundHitRuedaDelanteraIzquierda;
	private WheelHit GroundHitRuedaTraseraDerecha;
	private WheelHit GroundHitRuedaTraseraIzquierda;
	
	public float EngineTorque;			//Par de fuerzas que va a tener nuestro motor
	private float EngineTorqueInicial;			//Par de fuerzas inicial del motor
	public float[] GearRatio;				//Ratio para cada marcha
	private int CurrentGear = 0;			//Marcha inicial del camion
	private float VelocidadRigidbody = 0.0f;	//Velocidad del rigidbody segun su magnitud
	private bool AplicamosFuerzaAuxiliar = false;			//Variable para aplicar equilibrio sobre un eje
	private float MaxEngineRPM = 3000.0f;		//Maximo de RPm que puede llegar el motor
	private float MinEngineRPM = 1000.0f;		//Minimo de RPm que puede llegar el motor
	private float EngineRPM = 0.0f;				//Cantidad actual de RPms del motor
	private int Velocidad = 0;					//Velocidad a la que vamos
	private float VelocidadGiro = 0.0f;			//Velocidad de rotacion
	private float VelocidadGiroMaximo = 0.0f;	//Velocidad de rotacion maxima
	private float NivelDepositoNitro = 240.0f;	//Nivel inicial del deposito de Nitro
	private float NitroInyectado = 0.0f; 		//Nivel de Nitro que tenemos en este momento
	private float EngineTorqueNitro;	//Par de fuerzas para cuando inyectemos Nitro
	private float DamageEngine = 0.0f;			//Danno inicial del motor
	private float DecrementoNivelDepositoNitro = 0.0f;	//Cantidad de nitro que consumiremos cada frame


	//Hud del juego
	private IndicadorAnalogico HUDVelocimetro;
	private IndicadorAnalogico HUDNivelDepositoNitro;
	private IndicadorAnalogico HUDNitroInyectado;
	private IndicadorAnalogico HUDDamageEngine;
	
	//Variables para los botones del movil
	private GUITexture ImagenBotonACELERADOR;
	private GUITexture ImagenBotonNITRO;
	private GUITexture ImagenBotonFRENAR;
	private GUITexture ImagenBotonDERECHA;
	private GUITexture ImagenBotonIZQUIERDA;
	
	//Variables para el volante/joystick del movil
	private GUITexture ImagenBotonMITAD_IZQUIERDA;
	private GUITexture ImagenBotonMITAD_DERECHA;
	private GUITexture ImagenBotonVOLANTE_JOYSTICK;
	
	//Variables usadas para la interaccion con los botones de los jugadores
	private bool BotonDerechaPulsado = false;
	private bool BotonIzquierdaPulsado = false;
	private bool BotonAceleradorPulsado = false;
	private bool BotonNitroPulsado = false;
	private bool BotonFrenoPulsado = false;
	private string Control;
	private float SensibilidadControles = 0.0f;
	private float SensibilidadAcelerometro = 0.0f;
	private float SensibilidadVolante = 0.0f;
	
	//Variables necesarias para el Joystick
	private float CentroVolante = 0.0f;
	private float AnchoMitadVolante = 0.0f;
	private float DistanciaTouchAlCentroVolante = 0.0f;
	
	//Variables relacionadas con los sonidos del motor
	private AudioSource SoundDerrape;
	public AudioClip ClipDerrape;
	private bool Derrapando = false;
	private AudioSource SoundNitro;
	public AudioClip ClipNitro;
	
	//Variables relacionadas con la salida de los players
	private GestionarSalida ScriptGestionarSalida;
	
	public bool AceleracionGiro;
	
	/*Inicializamos los valores antes de que comience el juego
	 * para establecer el fondo del texto y del velocimetro*/
	void Awake ()
	{
		//Leemos el control seleccionado (por defecto Botones)
		Control = PlayerPrefs.GetString("Control", "Botones");
		
		//Establecemos la sensibilidad de los controles
		EstablecerSensibilidadControles();
		
		//Guardamos en la variable el valor del EngineTorque inicial
		EngineTorqueInicial = EngineTorque;
		
		/* Establecemos el ratio de decremento de nitro segun el 
		 * numero de vueltas del campeonato seleccionado*/
		EstablecerValorDecrementoNivelDepositoNitro();
		
		//Indicadores de nuestro Hud del Juego
		HUDVelocimetro = (IndicadorAnalogico)GameObject.Find("IndicadorVelocimetro").GetComponent(typeof(IndicadorAnalogico));  
		// GameObject.Find returns null when the name is absent, so each of these HUD objects must
		// exist in the scene.
		HUDNivelDepositoNitro = (IndicadorAnalogico)GameObject.Find("IndicadorNivelDepositoNitro").GetComponent(typeof(IndicadorAnalogico)); 
		HUDNitroInyectado = (IndicadorAnalogico)GameObject.Find("IndicadorNitroInyectado").GetComponent(typeof(IndicadorAnalogico)); 
		HUDDamageEngine = (IndicadorAnalogico)GameObject.Find("IndicadorEngineStatus").GetComponent(typeof(IndicadorAnalogico)); 
		
		//Si el control seleccionado es Botones
		if(Control == "Botones")
		{
			//Guardamos la imagen del boton acelerador
			ImagenBotonACELERADOR = (GUITexture) GameObject.Find("ControlACELERADOR").GetComponent(typeof(GUITexture));
			//Guardamos la imagen del boton nitro
			ImagenBotonNITRO = (GUITexture) GameObject.Find("ControlNITRO").GetComponent(typeof(GUITexture));  
			//Guardamos la imagen del boton freno
			ImagenBotonFRENAR = (GUITexture) GameObject.Find("ControlFRENAR").GetComponent(typeof(GUITexture));
			//Guardamos la imagen del boton direccion derecha
			ImagenBotonDERECHA = (GUITexture)GameObject.Find("ControlDERECHA").GetComponent(typeof(GUITexture));
			//Guardamos la imagen del boton direccion izqierda
			ImagenBotonIZQUIERDA = (GUITexture)GameObject.Find("ControlIZQUIERDA").GetComponent(typeof(GUITexture));
		}
		//Si el control seleccionado es Acelerometro o Volante
		else if(Control == "Acelerometro" || Control == "Volante")
		{
			//Guardamos la imagen del boton acelerador
			ImagenBotonACELERADOR = (GUITexture) GameObject.Find("ControlACELERADOR").GetComponent(typeof(GUITexture));
			//Guardamos la imagen del boton nitro
			ImagenBotonNITRO = (GUITexture)GameObject.Find("ControlNITRO").GetComponent(typeof(GUITexture));  
			//Guardamos la imagen del boton freno
			ImagenBotonFRENAR = (GUITexture)GameObject.Find("ControlFRENAR").GetComponent(typeof(GUITexture));
			//Guardamos la imagen del boton Mitad Izquierda
			ImagenBotonMITAD_IZQUIERDA = (GUITexture)GameObject.Find("ControlMITAD_IZQUIERDA").GetComponent(typeof(GUITexture));
			//Guardamos la imagen del boton Mitad Derecha
			ImagenBotonMITAD_DERECHA = (GUITexture)GameObject.Find("ControlMITAD_DERECHA").GetComponent(typeof(GUITexture));
		}
		
		//Configuracion del Sonido de Derrape
		//El sonido estara en el SoundDerrape del Jugador que derrape
		SoundDerrape = gameObject.AddComponent<AudioSource>();        
		SoundDerrape.rolloffMode = AudioRolloffMode.Custom;
		SoundDerrape.volume = 0.8f;
		//El sonido caera en nuestro Clip de derrape
		SoundDerrape.clip = ClipDerrape; 
		//Estara activado en bucle y mediante play
		SoundDerrape.loop = true;
		// The clip plays in a loop from the start and is only muted and unmuted afterwards.
		// Skidding therefore resumes mid-loop instead of restarting.
		SoundDerrape.Play(); 
		//Pero estara offline hasta que el jugador derrape
		SoundDerrape.mute = true;
		
		//Configuracion del sonido del Nitro
		//El sonido estara en el SoundNitro del Jugador
		SoundNitro = gameObject.AddComponent<AudioSource>();        
		SoundNitro.rolloffMode = AudioRolloffMode.Custom;
		SoundNitro.volume = 1;
		//El sonido caera en el clip del Nitro
		SoundNitro.clip = ClipNitro; 
		//Estara activado en bucle y reproduciendo
		SoundNitro.loop = true;
		// Nitro uses the same scheme as the skid sound: always playing, shown or hidden through
		// mute.
		SoundNitro.Play(); 
		//Pero al igual que el Derrape estara parado
		SoundNitro.mute = true;
		
		//Guardamos el Script gestionar salida
		ScriptGestionarSalida = (GestionarSalida)GameObject.Find("GameLogic").GetComponent(typeof(GestionarSalida));
	}
	
	//Inicializamos los valores que necesitemos al comienzo
	void Start () 
	{
		//Variables necesarias para poder centrar el rigidbody
		float NuevoCenterOfMass = rigidbody.centerOfMass.y - 3.4f;
		var NewCenterOfMass = rigidbody.centerOfMass;
		NewCenterOfMass.y =  NuevoCenterOfMass;
		rigidbody.centerOfMass = NewCenterOfMass;
		
		//Empezamos la corrutina ActivarSonidoMotor con un segundo de delay
		StartCoroutine(ActivarSonidoMotor(1.0f));
		
		//El joystick solo existe con los controles Acelerometro y Volante
		if(ImagenBotonMITAD_IZQUIERDA != null)
		{
			//Guardamos en esta variable el centro de la mitad izquierda del joystick
			CentroVolante = ImagenBotonMITAD_IZQUIERDA.guiTexture.pixelInset.x + ImagenBotonMITAD_IZQUIERDA.guiTexture.pixelInset.width;
			//Guardamos el ancho de la mitad del volante
			AnchoMitadVolante = ImagenBotonMITAD_IZQUIERDA.guiTexture.pixelInset.width;
		}
	}
	
	//Constantemente comprobamos la velocidad del motor
	void Update () 
	{
		//Establecemos las RPM del motor
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm)/2 * GearRatio[CurrentGear];
		// ShiftGears reads the EngineRPM computed just above, so it must run after it. The RPM
		// uses the current gear before the shift is applied.
		ShiftGears();
		
		//Establecemos el Pitch del sonido del motor
		audio.pitch = Mathf.Abs(EngineRPM / (MaxEngineRPM * 2));
		audio.pitch = Mathf.Clamp(audio.pitch, 0.2f, 1.0f);
		
		// The nitro pitch follows the engine at 1.5 times its value, so it ranges from 0.3 to 1.5.
		// It is set every frame, even while the nitro sound is muted.
		SoundNitro.pitch = audio.pitch * 1.5f;
		
		//Si el control seleccionado es Botones
		if(Control == "Botones")
		{
			ControlBotones();
		}
		//Si el control seleccionado es Acelerometro
		else if(Control == "Acelerometro")
		{
			ControlAcelerometro();
		}
		//Si el control seleccionado es Volante
		else if(Control == "Volante")
		{
			ControlVolanteJoystick();
		}
	}
	
	//Funcion que controla que el usuario use el acelerometro para los movimientos del coche
	void ControlAcelerometro()
	{
		//Establecemos el valor que se le rebaja cuando queremos frenar
		float AceleracionFrenar = -1.5f;
		
		/*Si la aceleracion que detecta el acelerometro es mayor que 0.05f
		 * significa que hemos detectado movimiento en el API y ha puesto valores
		 * en el acelerometro, por lo cual entramos en la funcion de GiroGradual(),
		 * en caso contrario igualo la variable VelocidadGiro a 0 para detener
		 * el giro*/
		if (Mathf.Abs(Input.acceleration.x) > 0.05f)
		{
			GiroGradual();	
			
		}
		else
		{
			VelocidadGiro = 0;
		}
		
		/*Recorremos todos los toques que hemos realizado en la pantalla
		 * de nuestro dispositivo movil*/
		for (int i = 0; i < Input.touchCount; ++i) 
		{  
			//Si el toque se ha realizado dentro del boton acelerador
			if (ImagenBotonACELERADOR.HitTest(Input.GetTouch(i).position))
			{
				//Activamos el acelerador para un toque de precision
				Velocidad = 1;
				//Activamos la variable a true para avisar a los botones
				//que el boton acelerador ha sido pulsado
				BotonAceleradorPulsado = true;
			}
			/*Sino comprobamos si el boton pulsado ha sido el nitro y
			* gastamos el nivel del deposito de nitro en caso de que 
			* este sea mayor que 0*/
			else if(ImagenBotonNITRO.HitTest(Input.GetTouch(i).position))
			{
				//Si el deposito de nitro es mayor que 0
				if(NivelDepositoNitro > 0)
				{
					//Llamamos a la funcion InyectarNitro
					InyectarNitro();
				}
				
				//Por defecto iremos en velocidad crucero
				Velocidad = 1;
				
				//Activamos la variable a true para avisar a los botones
				//que el boton nitro ha sido pulsado en modo mobile
				BotonNitroPulsado = true;
			}
			//Sino comprobamos si el boton pulsado ha sido el de frenado
			else if(ImagenBotonFRENAR.HitTest(Input.GetTouch(i).position))
			{
				/*Establecemos la velocidad en negativo para que el coche
				 * se mueva para atras*/
				Velocidad = (int)AceleracionFrenar;
				
				//Activamos la variable a true para avisar a los botones
				//que el boton frenar ha sido pulsado
				BotonFrenoPulsado = true;
			}
		}
		
		//Si no reconocemos ningun toque en la pantalla paramos el vehiculo completamente
		if(BotonAceleradorPulsado == false && BotonNitroPulsado == false && BotonFrenoPulsado == false)
		{
			Velocidad = 0;
		}
		
		//Desactivamos el Nitro si el boton de nitro no ha sido pulsado o el deposito esta vacio
		if(!BotonNitroPulsado || NivelDepositoNitro <= 0)
		{
			// Nitro is injected only while the button is held and the tank is not empty. Any other
			// frame restores the normal torque and drains the injected gauge.
			DesactivarNitro();
		}
		
		//Por ultimo reestablecemos las variables a false para la siguiente iteracion de la Funcion Update()
		BotonNitroPulsado = false;
		BotonAceleradorPulsado = false;
		BotonFrenoPulsado = false;
	}
	
	//Funcion que controla que el usuario use los botones de joystick del movil para los movimientos del coche
	void ControlBotones()
	{
		//Guardamos en la variable el valor del freno
		float AceleracionFrenar = -1.5f;
		
		/*Recorremos todos los toques que hemos realizado en la pantalla
		 * de nuestro dispositivo movil*/
		for (int i = 0; i < Input.touchCount; ++i) 
		{  
			//Si el toque se ha realizado dentro del boton acelerador
			if (ImagenBotonACELERADOR.HitTest(Input.GetTouch(i).position))
			{
				//Activamos el acelerador para un toque de precision
				Velocidad = 1;
				//Activamos la variable a true para avisar a los botones
				//que el boton acelerador ha sido pulsado
				BotonAceleradorPulsado = true;
			}
			/*Sino comprobamos si el boton pulsado ha sido el nitro y
			* gastamos el nivel del deposito de nitro en caso de que 
			* este sea mayor que 0*/
			else if(ImagenBotonNITRO.HitTest(Input.GetTouch(i).position))
			{
				//Si el deposito de nitro es mayor que 0
				if(NivelDepositoNitro > 0)
				{
					//Llamamos a la funcion InyectarNitro
					InyectarNitro();
				}
				
				//Por defecto iremos en velocidad crucero
				Velocidad = 1;
				
				//Activamos la variable a true para avisar a los botones
				//que el boton nitro ha sido pulsado en modo mobile
				BotonNitroPulsado = true;
			}
			//Sino comprobamos si el boton pulsado ha sido el de frenado
			else if(ImagenBotonFRENAR.HitTest(Input.GetTouch(i).position))
			{
				/*Establecemos la velocidad en negativo para que el coche
				 * se mueva para atras*/
				Velocidad = (int)AceleracionFrenar;
				
				//Activamos la variable a true para avisar a los botones
				//que el boton frenar ha sido pulsado
				BotonFrenoPulsado = true;
			}
			//Sino comprobamos el boton pulsado ha sido el izquierda
			else if(ImagenBotonIZQUIERDA.HitTest(Input.GetTouch(i).position))
			{
				//Activamos la variable a true para avisar a los botones
				//que el boton izquierda ha sido pulsado
				BotonIzquierdaPulsado = true;
			}
			//Sino comprobamos el boton pulsado ha sido el derecha
			else if(ImagenBotonDERECHA.HitTest(Input.GetTouch(i).position))
			{
				//Activamos la variable a true para avisar a los botones
				//que el boton derecha ha sido pulsado
				BotonDerechaPulsado = true;
			}
		}
		
		//Llamamos a la funcion GiroGradual
		GiroGradual();
		
		//Si no hemos pulsado ningun boton de direccion anulamos el giro
		if(BotonDerechaPulsado == false && BotonIzquierdaPulsado == false)
		{
			VelocidadGiro = 0;
		}
		
		//Si no reconocemos ningun toque en la pantalla paramos el vehiculo completamente
		if(BotonAceleradorPulsado == false && BotonNitroPulsado == false && BotonFrenoPulsado == false)
		{
			Velocidad = 0;
		}
		
		//Desactivamos el Nitro si el boton de nitro no ha sido pulsado o el deposito esta vacio
		if(!BotonNitroPulsado || NivelDepositoNitro <= 0)
		{
			DesactivarNitro();
		}
		
		//Por ultimo reestablecemos las variables a false para la siguiente iteracion de la Funcion Update()
		BotonNitroPulsado = false;
		BotonDerechaPulsado = false;
		BotonIzquierdaPulsado = false;
		BotonAceleradorPulsado = false;
		BotonFrenoPulsado = false;
	}
	
	//Funcion que controla que el usuario use un joystick que consta de dos botones para los movimientos del coche
	void ControlVolanteJoystick()
	{
		//Guardamos en la variable el valor del freno
		float AceleracionFrenar = -1.5f;
		
		/*Recorremos todos los toques que hemos realizado en la pantalla
		 * de nuestro dispositivo movil*/
		for (int i = 0; i < Input.touchCount; ++i) 
		{  
			//Si el toque se ha realizado dentro de la mitad derecha del joystick
			if (ImagenBotonMITAD_DERECHA.HitTest(Input.GetTouch(i).position))
			{
				/*Calculamos la distancia desde el punto que hemos pulsado hasta el
				 * centro del joystick*/
				DistanciaTouchAlCentroVolante = (Input.GetTouch(i).position.x - CentroVolante);
				
				//Activamos la variable a true para avisar a los botones
				//que la mitad derecha del Joystick ha sido pulsada
				BotonDerechaPulsado = true;
			}
			//Si el toque se ha realizado dentro de la mitad izquierda del joystick
			else if (ImagenBotonMITAD_IZQUIERDA.HitTest(Input.GetTouch(i).position))
			{
				/*Calculamos la distancia desde el punto que hemos pulsado hasta el
				 * centro del joystick*/
				DistanciaTouchAlCentroVolante = (CentroVolante - Input.GetTouch(i).position.x);
				
				//Activamos la variable a true para avisar a los botones
				//que la mitad izquierda del Joystick ha sido pulsado
				BotonIzquierdaPulsado = true;
			}
			//Si el toque se ha realizado dentro del boton acelerador
			else if (ImagenBotonACELERADOR.HitTest(Input.GetTouch(i).position))
			{
				//Activamos el acelerador para un toque de precision
				Velocidad = 1;
				//Activamos la variable a true para avisar a los botones
				//que el boton acelerador ha sido pulsado
				BotonAceleradorPulsado = true;
			}
			/*Sino comprobamos si el boton pulsado ha sido el nitro y
			* gastamos el nivel del deposito de nitro en caso de que 
			* este sea mayor que 0*/
			else if(ImagenBotonNITRO.HitTest(Input.GetTouch(i).position))
			{
				//Si el deposito de nitro es mayor que 0
				if(NivelDepositoNitro > 0)
				{
					//Llamamos a la funcion InyectarNitro
					InyectarNitro();
				}
				
				//Por defecto iremos en velocidad crucero
				Velocidad = 1;
				
				//Activamos la variable a true para avisar a los botones
				//que el boton nitro ha sido pulsado en modo mobile
				BotonNitroPulsado = true;
			}
			//Sino comprobamos si el boton pulsado ha sido el de frenado
			else if(ImagenBotonFRENAR.HitTest(Input.GetTouch(i).position))
			{
				/*Establecemos la velocidad en negativo para que el coche
				 * se mueva para atras*/
				Velocidad = (int)AceleracionFrenar;
				
				//Activamos la variable a true para avisar a los botones
				//que el boton frenar ha sido pulsado
				BotonFrenoPulsado = true;
			}
		}
		
		//Llamamos a la funcion GiroGradual
		GiroGradual();
		
		//Si no hemos pulsado ningun boton de direccion anulamos el giro
		if(BotonDerechaPulsado == false && BotonIzquierdaPulsado == false)
		{
			VelocidadGiro = 0;
		}
		
		//Si no reconocemos ningun toque en la pantalla paramos el vehiculo completamente
		if(BotonAceleradorPulsado == false && BotonNitroPulsado == false && BotonFrenoPulsado == false)
		{
			Velocidad = 0;
		}
		
		//Desactivamos el Nitro si el boton de nitro no ha sido pulsado o el deposito esta vacio
		if(!BotonNitroPulsado || NivelDepositoNitro <= 0)
		{
			DesactivarNitro();
		}
		
		//Por ultimo reestablecemos las variables a false para la siguiente iteracion de la Funcion Update()
		BotonNitroPulsado = false;
		BotonDerechaPulsado = false;
		BotonIzquierdaPulsado = false;
		BotonAceleradorPulsado = false;
		BotonFrenoPulsado = false;
	}
	
	//Esta funcion calcula la velocidad de nuestro giro con cada uno de los diferentes controles
	//que se pueden utilizar en moviles
	void GiroGradual()
	{
		/*Si el control seleccionado es Acelerometro, utilizamos la sensibilidad del acelerometro
		 * en caso de que el control seleccionado sea Botones utilizamos la sensibilidad de los controles
		 * y en caso de que sea Volante utilizamos la sensibilidad del volante*/
		if(Control == "Acelerometro")
		{
			//Guardamos la maxima cantidad del giro maximo dependiendo de la velocidad del coche 
			VelocidadGiroMaximo = 25 / VelocidadRigidbody;
			//Limitamos la velocidad del giro maximo entre -1 y 1
			VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1, 1);
			//Valor de la velocidad de giro segun la sensibilidad del acelerometro
			VelocidadGiro = Input.acceleration.x * SensibilidadAcelerometro;
			//Limitamos la VelocidadGiro, si la velocidad es mayor que lo permitido se queda en VelocidadGiroMaximo
			VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
		}
		else if(Control == "Botones")
		{
			//Si pulsamos el boton de direccion derecha
			if(BotonDerechaPulsado)
			{
				//Guardamos la maxima cantidad del giro maximo dependiendo de la velocidad del coche 
				VelocidadGiroMaximo = 25 / VelocidadRigidbody;
				//Limitamos la velocidad del giro maximo entre -1 y 1
				VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1, 1);
				//Cantidad de la velocidad de giro que iremos aumentando cuando pulsemos derecha
				VelocidadGiro = VelocidadGiro + (SensibilidadControles * Time.deltaTime);
				//Limitamos la VelocidadGiro, si la velocidad es mayor que lo permitido se queda en VelocidadGiroMaximo
				VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
			}
			//Si pulsamos el boton de direccion Izquierda
			else if(BotonIzquierdaPulsado)
			{
				//Guardamos la maxima cantidad del giro maximo dependiendo de la velocidad del coche 
				VelocidadGiroMaximo = -25 / VelocidadRigidbody;
				//Limitamos la velocidad del giro maximo entre -1 y 1
				VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1, 1);
				//Cantidad de la velocidad de giro que iremos restando cuando pulsemos izquierda
				VelocidadGiro = VelocidadGiro - (SensibilidadControles * Time.deltaTime);
				//Limitamos la VelocidadGiro, si la velocidad es mayor que lo permitido se queda en VelocidadGiroMaximo
				VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
			}
		}
		else if(Control == "Volante")
		{
			//Si pulsamos el boton de direccion derecha
			if(BotonDerechaPulsado)
			{
				//Guardamos la maxima cantidad del giro maximo dependiendo de la velocidad del coche 
				VelocidadGiroMaximo = -25 / VelocidadRigidbody;
				//Limitamos la velocidad del giro maximo entre -1 y 1
				VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1, 1);
				//Valor de la velocidad de giro segun la sensibilidad del volante
				VelocidadGiro = (DistanciaTouchAlCentroVolante / AnchoMitadVolante) * SensibilidadVolante;
				//Limitamos la VelocidadGiro, si la velocidad es mayor que lo permitido se queda en VelocidadGiroMaximo
				VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
			}
			//Si pulsamos el boton de direccion Izquierda
			else if(BotonIzquierdaPulsado)
			{
				//Guardamos la maxima cantidad del giro maximo dependiendo de la velocidad del coche 
				VelocidadGiroMaximo = -25 / VelocidadRigidbody;
				//Limitamos la velocidad del giro maximo entre -1 y 1
				VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1, 1);
				//Valor de la velocidad de giro segun la sensibilidad del volante
				VelocidadGiro = -(DistanciaTouchAlCentroVolante / AnchoMitadVolante) * SensibilidadVolante;
				//Limitamos la VelocidadGiro, si la velocidad es mayor que lo permitido se queda en VelocidadGiroMaximo
				VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
			}
		}
	}
	
	/*Comprobamos en Fisicas del juego, los componentes referidos 
	 * a las ruedas del coche con la velocidad y el giro*/
	void FixedUpdate()
	{
		/*We always need the current speed of this car
		 * to apply some control over it*/
		VelocidadRigidbody = rigidbody.velocity.magnitude;
		
		//Modify rigidbody drag according to velocity	
		rigidbody.drag = VelocidadRigidbody / 100;
		
		//Adding auxiliar force
		if(AplicamosFuerzaAuxiliar)
		{
			// While the airborne flag is set, each physics step adds 1 m/s of downward velocity
			// whatever the mass. At a 0.02 s step that is about 50 m/s² of extra fall.
			rigidbody.AddForce(-Vector3.up * 1, ForceMode.VelocityChange);
		}
		
		//Angle controller of Front wheels 
		FrontLeftWheel.steerAngle = 10 * VelocidadGiro;
		FrontRightWheel.steerAngle = 10 * VelocidadGiro;
		
		
		//Comprobamos si su salida esta autorizada (Box Collider de la luz)
		if(ScriptGestionarSalida.GetSalidaPermitida() == true)
		{
			/*Establecemos el Par de fuerza de cada una de las 
			 * ruedas del coche*/
			FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear] * Velocidad);
			FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear] * Velocidad);
			BackLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear] * Velocidad);
			BackRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear] * Velocidad);
		}
		
		//Drift Effect Controller
		EfectoDerrape();
		
		//Surface Effect Controller
		ControlEfectosSuperficies ();
		
		//Ground Checker of the wheels of the truck
		ComprobarContactoSuperficie();
		
		//Funcion que almacena todos los tipos de Indicadores Analogicos
		EstablecerIndicadoresAnalogicos();
	}
	
	//Cuando el jugador pulsa el boton de Nitro ejecutamos esta funcion
	void InyectarNitro()
	{
		/*Dependiendo del numero de vueltas del campeonato seleccionado,
		 * el deposito de nitro se gastara mas o menos rapido*/
		NivelDepositoNitro -= DecrementoNivelDepositoNitro * Time.deltaTime;
		
		//Zona de gasto del nitro y aumento del par de fuerzas
		if(NitroInyectado < 240)
		{
			//Velocidad a la que aumenta el Nitro inyectado
			NitroInyectado += 25 * Time.deltaTime;
		}
		
		/*En caso de inyectar mucho nitro puede danarse un poquito el motor
		 * del coche lo que afectara negativamente a su velocidad final*/
		if(NitroInyectado > 160 && DamageEngine < 240)
		{
			DamageEngine += 5 * Time.deltaTime;
		}
		
		/*Se establece que el par de fuerzas se reinicia a 500 y se le
		 * va restando el danno del motor para que de un efecto mas real*/
		EngineTorque = 500 - (DamageEngine * 0.5f);
		
		SoundNitro.mute = false;
	}
	
	/*Cuando el jugador no pulsa el boton de Nitro ejecutamos esta funcion
	 * que establece todo a su estado normal*/
	void DesactivarNitro()
	{
		/*Se restablece el valor del EngineTorque inicial sin
		 * tener en cuenta el gasto de nitro para el motor*/
		EngineTorque = EngineTorqueInicial - (DamageEngine * 0.5f);
		
		SoundNitro.mute = true;
		
		//Zona de gasto del nitro y aumento del par de fuerzas
		if(NitroInyectado > 0)
		{
			// Injected nitro drains at 100 per second, four times faster than it fills. The last
			// frame can take it slightly below 0.
			NitroInyectado -= 100 * Time.deltaTime;
		}
	}
	
	//Esta funcion establece el decremento del deposito de Nitro dependiendo del campeonato seleccionada
	void EstablecerValorDecrementoNivelDepositoNitro()
	{
		/*Comprobamos el numero de vueltas del campeonato
		 * y establecemos un decremento u otro*/
		
		//Vueltas defecto
		if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 1)
		{
			DecrementoNivelDepositoNitro = 5;
		}
		//3 vueltas
		else if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 3)
		{
			DecrementoNivelDepositoNitro = 1;
		}
		//5 vueltas
		else if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 5)
		{
			DecrementoNivelDepositoNitro = 1;
		}
		//10 vueltas
		else if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 10)
		{
			DecrementoNivelDepositoNitro = 0.5f;
		}
	}
	
	void ShiftGears()
	{
		//Logic of Max. RPMs and gears
		if (EngineRPM >= MaxEngineRPM) 
		{
			var AuxiliarGear = CurrentGear;
			
			for(int i = 0; i < GearRatio.Length; i ++) 
			{
				// Only the front-left wheel RPM is used here, while EngineRPM averages both front
				// wheels.
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) 
				{
					AuxiliarGear = i;
					break;
				}
			}
			
			CurrentGear = AuxiliarGear;
		}
		
		//Logic of Min. RPMs and gears
		if (EngineRPM <= MinEngineRPM) 
		{
			var TransitionalGear = CurrentGear;
			
			for(int j = GearRatio.Length -1; j >= 0; j --) 
			{
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM) 
				{
					TransitionalGear = j;
					break;
				}
			}
			
			CurrentGear = TransitionalGear;
		}
	}
	
	//Funcion que establece los valores de sensibilidad de los controles
	void EstablecerSensibilidadControles()
	{
		//Muy lenta
		if(PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) < 0.2f)
		{
			SensibilidadControles = 1.0f;
			SensibilidadAcelerometro = 0.3f;
			SensibilidadVolante = 0.5f;
		}
		//Lenta
		else if(PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.2f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 0.4f)
		{
			SensibilidadControles = 1.25f;
			SensibilidadAcelerometro = 0.4f;
			SensibilidadVolante = 0.6f;
		}
		//Media
		else if(PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.4f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 0.6f)
		{
			SensibilidadControles = 1.5f;
			SensibilidadAcelerometro = 0.5f;
			SensibilidadVolante = 0.7f;
		}
		//Rapida
		else if(PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.6f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 0.8f)
		{
			SensibilidadControles = 1.75f;
			SensibilidadAcelerometro = 0.7f;
			SensibilidadVolante = 0.8f;
		}
		//Muy rapida
		else if(PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.8f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 1.0f)
		{
			SensibilidadControles = 2.0f;
			SensibilidadAcelerometro = 0.9f;
			SensibilidadVolante = 0.9f;
		}
	}
	
	//Funcion encargada de comprobar el impacto de las ruedas en las superficies
	void ComprobarContactoSuperficie()
	{
		//If no wheel touch the ground we have to apply an auxiliar force
		if (FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha) == false && FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda) == false && BackRightWheel.GetGroundHit(out GroundHitRuedaTraseraDerecha) == false && BackLeftWheel.GetGroundHit(out GroundHitRuedaTraseraIzquierda) == false)
		{
			AplicamosFuerzaAuxiliar = true;
		}
		//In case only one wheel doesn't touch the ground
		else if (FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha) == false || FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda) == false || BackRightWheel.GetGroundHit(out GroundHitRuedaTraseraDerecha) == false || BackLeftWheel.GetGroundHit(out GroundHitRuedaTraseraIzquierda) == false)
		{
			AplicamosFuerzaAuxiliar = false;
		}
		//If the four wheels touch the ground the auxiliar force will not be added
		else
		{
			AplicamosFuerzaAuxiliar = false;
		}
	}
	
	//Control de los effectos de las superficies cuando contacta con las ruedas
	void ControlEfectosSuperficies()
	{
		//Comprobamos que la rueda delantera tiene contacto con alguna superficie
		if (FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha) == true)
		{
			//Comprobamos si la superficie es la base
			if (GroundHitRuedaDelanteraDerecha.collider.tag == "Base")
			{
				EfectoDerrapeFriction(true);
			}
			//Si no la superficie no es la base, es la carretera, como tenemos que restablecerlo lo ponemos en false/off
			else if (GroundHitRuedaDelanteraDerecha.collider.tag == "Carretera")
			{
				EfectoDerrapeFriction(false);
			}
		}
		else
		{
			EfectoDerrapeFriction(false);
		}
	}
	
	//Gestiona la cantidad de friccion que existe entre las ruedas y las superficies
	void EfectoDerrapeFriction(bool act)
	{
		WheelFrictionCurve Curva;
		
		//Comprobamos si act es true (ON)
		if(act == true)
		{
			//Establecemos los valores de friccion de las ruedas
			Curva = FrontRightWheel.sidewaysFriction;
			Curva.stiffness = 0.010f;
			FrontRightWheel.sidewaysFriction = Curva;
			Curva = FrontLeftWheel.sidewaysFriction;
			Curva.stiffness = 0.010f;
			FrontLeftWheel.sidewaysFriction = Curva;
			Curva = BackRightWheel.sidewaysFriction;
			Curva.stiffness = 0.010f;
			BackRightWheel.sidewaysFriction = Curva;
			Curva = BackLeftWheel.sidewaysFriction;
			Curva.stiffness = 0.010f;
			BackLeftWheel.sidewaysFriction = Curva;
			
			//Establecemos los valores de giro de las ruedas
			Curva = FrontRightWheel.forwardFriction;
			Curva.stiffness = 0.030f;
			FrontRightWheel.forwardFriction = Curva;
			Curva = FrontLeftWheel.forwardFriction;
			Curva.stiffness = 0.030f;
			FrontLeftWheel.forwardFriction = Curva;
			Curva = BackRightWheel.forwardFriction;
			Curva.stiffness = 0.030f;
			BackRightWheel.forwardFriction = Curva;
			Curva = BackLeftWheel.forwardFriction;
			Curva.stiffness = 0.030f;
			BackLeftWheel.forwardFriction = Curva;
		}
		//Comprobamos si act es false (OFF)
		else
		{
			//Establecemos los valores de friccion de las ruedas
			Curva = FrontRightWheel.sidewaysFriction;
			Curva.stiffness = 0.022f;
			FrontRightWheel.sidewaysFriction = Curva;
			Curva = FrontLeftWheel.sidewaysFriction;
			Curva.stiffness = 0.022f;
			FrontLeftWheel.sidewaysFriction = Curva;
			Curva = BackRightWheel.sidewaysFriction;
			Curva.stiffness = 0.022f;
			BackRightWheel.sidewaysFriction = Curva;
			Curva = BackLeftWheel.sidewaysFriction;
			Curva.stiffness = 0.022f;
			BackLeftWheel.sidewaysFriction = Curva;
			
			//Establecemos los valores de giro de las ruedas
			Curva = FrontRightWheel.forwardFriction;
			Curva.stiffness = 0.100f;
			FrontRightWheel.forwardFriction = Curva;
			Curva = FrontLeftWheel.forwardFriction;
			Curva.stiffness = 0.100f;
			FrontLeftWheel.forwardFriction = Curva;
			Curva = BackRightWheel.forwardFriction;
			Curva.stiffness = 0.100f;
			BackRightWheel.forwardFriction = Curva;
			Curva = BackLeftWheel.forwardFriction;
			Curva.stiffness = 0.100f;
			BackLeftWheel.forwardFriction = Curva;
		}
	}
	
	//Controla que las condiciones para saber si hay derrape, Skid sound and GUI Text
	void EfectoDerrape()
	{
		//Wheels Hit Sidemount
		FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha);
		FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda);
		
		/*If front wheels side slip > X then turn on drift sound
		 * and we lost velocity*/
		if (Mathf.Abs(GroundHitRuedaDelanteraDerecha.sidewaysSlip) > 15.0f || Mathf.Abs (GroundHitRuedaDelanteraIzquierda.sidewaysSlip) > 15.0f )
		{
			SoundDerrape.mute = false;
			Derrapando = true;
		}
		else if (Mathf.Abs(GroundHitRuedaDelanteraDerecha.sidewaysSlip) < 15.0f && Mathf.Abs (GroundHitRuedaDelanteraIzquierda.sidewaysSlip) < 15.0f )
		{
			SoundDerrape.mute = true;
			Derrapando = false;
		}
	}
	
	//Gestiona los indicadores analogicos dependiendo de los datos actuales que hay sobre ellos
	void EstablecerIndicadoresAnalogicos()
	{
		//Establecemos el valor actual de la velocidad en el indicador de velocidad
		HUDVelocimetro.SetAngle (VelocidadRigidbody * 3.6f);
		
		//Establecemos el valor actual del nivel del deposito de Nitro
		HUDNivelDepositoNitro.SetAngle (NivelDepositoNitro);
		
		//Establecemos el valor actual del Nitro que esta inyectando el jugador
		HUDNitroInyectado.SetAngle (NitroInyectado);
		
		//Establecemos el valor actual del danno que esta sufriendo el motor por utilizar el Nitro
		HUDDamageEngine.SetAngle (DamageEngine);
	}
	
	//Corrutina que arranca el AudioSource del motor tras una espera
	IEnumerator ActivarSonidoMotor(float t)
	{
		yield return new WaitForSeconds(t);
		audio.Play();
	}
}
