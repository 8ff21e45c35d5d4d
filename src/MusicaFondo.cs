using UnityEngine;

/// <summary>
/// This object persists across scenes so the music keeps playing without restarting on each load.
/// </summary>
[System.Serializable]
public class MusicaFondo : MonoBehaviour {

	
	public AudioClip SoundClip; //Cancion de la escena	
	private AudioSource SoundSource;
	
	/**************************************************************************************************************************************************/
	//FUNCIONES BUILT-IN DE UNITY
	/**************************************************************************************************************************************************/
	
	//****************************************************************************
	//Función Awake built-in de Unity
	//Se llama para inicializar las variables del script.
	//****************************************************************************
	
	void Awake () {
		DontDestroyOnLoad(this.gameObject);
		// A new AudioSource is added on every Awake, including on copies that are about to be
		// destroyed.
		SoundSource = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		
		GameObject[] obj = GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo");		
		
		//Se comprueba que no existe ningun otro objeto con la musica de fondo en el Array obj.
		if(obj.Length > 1){
		// A copy already exists from an earlier scene, so this one removes itself and the original
		// keeps playing.
		Destroy(this.gameObject);
		}
		
	}
	
	//****************************************************************************
	//Función Start built-in de Unity.
	//Se activa la música en la pista dos indicada cuando el script se cargue o cuando la 
	//escena sea cargada de nuevo ya que la función es llamada independientemente 
	//de que la musica siga sonando o no.
	//****************************************************************************
	
	void Start () {
		// The clip and loop flag are set again on every Start, but Play is only called when
		// nothing is sounding, so the track does not restart.
		SoundSource.clip = SoundClip;
		SoundSource.loop = true;
		if(!SoundSource.isPlaying){
			SoundSource.Play();
		}
		
	}
	
	//****************************************************************************
	//Función Update built-in de Unity.
	//Se puede silenciar o activar la música.
	//****************************************************************************
	
	void Update () {
		//Cuando la variable es verdadera se oye la música.
		if(VariablesGlobales.ReproducirMusica == true){
			// This is checked every frame, so changes to ReproducirMusica from any scene take
			// effect straight away without stopping playback.
			audio.mute = false;
		}
		//Cuando la variable es falsa no se oye la música.
		else{
			audio.mute = true;
		}
	}
}
