using UnityEngine;

/// <summary>
/// Five start lights come on one per second, 2 to 6 seconds after Start; at 7 seconds all go off
/// and GetSalidaPermitida turns true.
/// </summary>
[System.Serializable]
public class GestionarSalida : MonoBehaviour
{
	public GameObject Semaforo_1;
	public GameObject Semaforo_2;
	public GameObject Semaforo_3;
	public GameObject Semaforo_4;
	public GameObject Semaforo_5;
	private GUITexture ImagenSemaforo_1;
	private GUITexture ImagenSemaforo_2;
	private GUITexture ImagenSemaforo_3;
	private GUITexture ImagenSemaforo_4;
	private GUITexture ImagenSemaforo_5;
	private float Tiempo_Semaforo_1;
	private float Tiempo_Semaforo_2;
	private float Tiempo_Semaforo_3;
	private float Tiempo_Semaforo_4;
	private float Tiempo_Semaforo_5;
	private float TiempoSalida;
	private bool Semaforo_1_Activado;
	private bool Semaforo_2_Activado;
	private bool Semaforo_3_Activado;
	private bool Semaforo_4_Activado;
	private bool Semaforo_5_Activado;
	private bool SalidaPermitida;

	/// <summary>
	/// Lights are placed and hidden in Awake so none shows before the countdown begins.
	/// </summary>
	public virtual void  Awake ()
	{
		//The semaphore images are placed on the screen
		SituarSemaforos();
		//The semaphore image components are disabled
		DesactivarSemaforos();
	}
	
	/// <summary>
	/// Offsets count from Time.time at Start, not from scene load; e.g. Start at 0.5 s lights the
	/// first at 2.5 s and allows the start at 7.5 s.
	/// </summary>
	public virtual void  Start ()
	{
		//The start variable is not allowed
		SalidaPermitida = false;
		//Calculation of the time when each semaphore must active
		Tiempo_Semaforo_1 = 2.0f + Time.time;
		Tiempo_Semaforo_2 = 3.0f + Time.time;
		Tiempo_Semaforo_3 = 4.0f + Time.time;
		Tiempo_Semaforo_4 = 5.0f + Time.time;
		Tiempo_Semaforo_5 = 6.0f + Time.time;
		//Calculation of the time when the game is ready
		TiempoSalida = 7.0f + Time.time;
	}
		
	/// <summary>
	/// The timers light the lights left to right as laid out: timer 1 lights Semaforo_5, then
	/// Semaforo_4, 1, 2, 3. Each ..._Activado flag means that light is already lit, so SetActive
	/// runs once per light. Once SalidaPermitida is true the whole block is skipped and the lights
	/// never come back.
	/// </summary>
	public virtual void  Update ()
	{
		//If the game does not start
		if(!SalidaPermitida)
		{
			//If it is time for the first semaphore
			if(Tiempo_Semaforo_1 < Time.time)
			{
				//If the semaphore is disabled
				if(!Semaforo_1_Activado)
				{
					//Activated semaphore 5
					Semaforo_5.SetActive(true);
					//It is painted that the semaphore has already been activated
					Semaforo_1_Activado=true;
				}
			}
			//If it is time for the second semaphore
			if(Tiempo_Semaforo_2 < Time.time)
			{
				//If the semaphore is disabled
				if(!Semaforo_2_Activado)
				{
					//Activated semaphore 4
					Semaforo_4.SetActive(true);
					//It is painted that the semaphore has already been activated
					Semaforo_2_Activado=true;
				}
			}
			//If it is time for the third semaphore
			if(Tiempo_Semaforo_3 < Time.time)
			{
				//If the semaphore is disabled
				if(!Semaforo_3_Activado)
				{
					//Activated semaphore 1
					Semaforo_1.SetActive(true);
					//It is painted that the semaphore has already been activated
					Semaforo_3_Activado=true;
				}
			}
			//If it is time for the fourth semaphore
			if(Tiempo_Semaforo_4 < Time.time)
			{
				//If the semaphore is disabled
				if(!Semaforo_4_Activado)
				{
					//Activated semaphore 2
					Semaforo_2.SetActive(true);
					//It is painted that the semaphore has already been activated
					Semaforo_4_Activado=true;
				}
			}
			//If it is time for the fifth semaphore
			if(Tiempo_Semaforo_5 < Time.time)
			{
				//If the semaphore is disabled
				if(!Semaforo_5_Activado)
				{
					//Activated semaphore 3
					Semaforo_3.SetActive(true);
					//It is painted that the semaphore has already been activated
					Semaforo_5_Activado=true;
				}
			}
			//If it is time to start the race and the semaphores have been activated
			if(TiempoSalida < Time.time && Semaforo_5_Activado) 
			{	
				//Start the game
				SalidaPermitida = true; 
				//The semaphores are disabled
				DesactivarSemaforos();
			}
		}
	}
	//Returns if the game has already started or not
	public virtual bool  GetSalidaPermitida ()
	{
		// Stays false until 7 seconds after Start, then stays true.
		return SalidaPermitida;
	}

	//Place the images in the middle of the screen
	public virtual void  SituarSemaforos ()
	{
		//The textures are obtained
		ImagenSemaforo_1 = (GUITexture)Semaforo_1.GetComponent(typeof(GUITexture));
		ImagenSemaforo_2 = (GUITexture)Semaforo_2.GetComponent(typeof(GUITexture));
		ImagenSemaforo_3 = (GUITexture)Semaforo_3.GetComponent(typeof(GUITexture));
		ImagenSemaforo_4 = (GUITexture)Semaforo_4.GetComponent(typeof(GUITexture));
		ImagenSemaforo_5 = (GUITexture)Semaforo_5.GetComponent(typeof(GUITexture));
		//Calculation of the size of the textures
		float Tam = Screen.width/25;
		Rect Recuadro;
		
		//Semaforo -1
		//The position is set to zero to facilitate transactions with textures (GUITexture components do not support scaling)
		ImagenSemaforo_1.transform.position= new Vector3(0.0f,0.0f,0.0f);
		//The scale is set to zero to facilitate transactions with textures (GUITexture components do not support scaling)
		ImagenSemaforo_1.transform.localScale= new Vector3(0.0f,0.0f,0.0f); 
		// Tam comes from integer division: 800 px wide gives 32, and 1280 gives 51, not 51.2.
		Recuadro= ImagenSemaforo_1.guiTexture.pixelInset;
        //The size of the texture is set
		Recuadro.width= Tam;
		Recuadro.height= Tam;
		//The x-position of the image is set so that it is in the center of the screen
		Recuadro.x= Screen.width/2-Recuadro.width/2;
		//The position of the image is placed at 1.5 of the screen
		Recuadro.y= Screen.height/1.5f;
		// With position at the origin and scale zero, pixelInset is in screen pixels from the
		// bottom-left corner. A y of Screen.height/1.5 is two thirds of the way up, e.g. 320 on a
		// 480 px screen.
		ImagenSemaforo_1.guiTexture.pixelInset= Recuadro;
	
		//Semaforo -2
		ImagenSemaforo_2.transform.position= new Vector3(0.0f,0.0f,0.0f);
		ImagenSemaforo_2.transform.localScale= new Vector3(0.0f,0.0f,0.0f); 
		Recuadro= ImagenSemaforo_2.guiTexture.pixelInset;
		Recuadro.width= Tam;
		Recuadro.height= Tam;
		// The other lights are placed from Semaforo_1's inset, so it must be set first. Steps of
		// 1.2 and 2.4 widths leave a gap of 0.2 widths. With Tam 32 and x 384, Semaforo_4 and 5
		// sit at 345.6 and 307.2, and Semaforo_2 and 3 at 422.4 and 460.8.
		Recuadro.x= ImagenSemaforo_1.guiTexture.pixelInset.x+ImagenSemaforo_1.guiTexture.pixelInset.width*1.2f;
		Recuadro.y= Screen.height/1.5f;
		ImagenSemaforo_2.guiTexture.pixelInset= Recuadro;
		
		//Semaforo -3
		ImagenSemaforo_3.transform.position= new Vector3(0.0f,0.0f,0.0f);
		ImagenSemaforo_3.transform.localScale= new Vector3(0.0f,0.0f,0.0f); 
		Recuadro= ImagenSemaforo_3.guiTexture.pixelInset;
		Recuadro.width= Tam;
		Recuadro.height= Tam;
		Recuadro.x= ImagenSemaforo_1.guiTexture.pixelInset.x+ImagenSemaforo_1.guiTexture.pixelInset.width*2.4f;
		Recuadro.y= Screen.height/1.5f;
		ImagenSemaforo_3.guiTexture.pixelInset= Recuadro;
		
		//Semaforo -4
		ImagenSemaforo_4.transform.position= new Vector3(0.0f,0.0f,0.0f);
		ImagenSemaforo_4.transform.localScale= new Vector3(0.0f,0.0f,0.0f); 
		Recuadro= ImagenSemaforo_4.guiTexture.pixelInset;
		Recuadro.width= Tam;
		Recuadro.height= Tam;
		Recuadro.x= ImagenSemaforo_1.guiTexture.pixelInset.x-ImagenSemaforo_1.guiTexture.pixelInset.width*1.2f;
		Recuadro.y= Screen.height/1.5f;
		ImagenSemaforo_4.guiTexture.pixelInset= Recuadro;
		
		//Semaforo -5
		ImagenSemaforo_5.transform.position= new Vector3(0.0f,0.0f,0.0f);
		ImagenSemaforo_5.transform.localScale= new Vector3(0.0f,0.0f,0.0f); 
		Recuadro= ImagenSemaforo_5.guiTexture.pixelInset;
		Recuadro.width= Tam;
		Recuadro.height= Tam;
		Recuadro.x= ImagenSemaforo_1.guiTexture.pixelInset.x-ImagenSemaforo_1.guiTexture.pixelInset.width*2.4f;
		Recuadro.y= Screen.height/1.5f;	
		ImagenSemaforo_5.guiTexture.pixelInset= Recuadro;
	}

	//Disables the semaphore objects
	public virtual void  DesactivarSemaforos ()
	{
		//Disables semaphore 1
		Semaforo_1.SetActive(false);
		//Disables semaphore 2
		Semaforo_2.SetActive(false);
		//Disables semaphore 3
		Semaforo_3.SetActive(false);
		//Disables semaphore 4
		Semaforo_4.SetActive(false);
		//Disables semaphore 5
		Semaforo_5.SetActive(false);
	}
}
