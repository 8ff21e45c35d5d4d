/*
 * Runs the start menu. It lays out a grid of GUITexture buttons, a flag image, a dark band and two
 * text labels in screen pixels, then turns touches on those buttons into scene changes. Awake
 * resets global playback state and calls SituarBotonesMenuInicio, which caches each button's
 * GUITexture and sizes and places everything from Screen.width and Screen.height, so it must run
 * before Update reads those cached textures. Update works in two stages: a touch that begins over
 * a button sets that button's private flag, and once no finger remains on screen the first set
 * flag in a fixed order fires its action. The championship buttons read the PlayerPrefs keys
 * Estado_Mundial and BotonContinuarMundialActivado both to choose their alpha and to decide
 * whether they accept a touch.
 */
using System;

using UnityEngine;

[Serializable]
public class EscenaMenuInicio : MonoBehaviour
{
    /// <summary>
    /// Each Boton...Pulsado flag is set by Update when a touch begins over the matching button and
    /// stays set until an action runs. It carries a press from the touch-began frame to the later
    /// frame in which every finger has been lifted.
    /// </summary>
    private bool BotonConsigueVueltaRapidaPulsado = false;
    
    private bool BotonNuevoMundialPulsado = false;
    
    private bool BotonContinuarMundialPulsado = false;
    
    private bool BotonClasificacionMundialPulsado = false;
    
    private bool BotonSalirPulsado = false;
    
    private bool BotonLogrosPulsado = false;
    
    private bool BotonRankingCircuitosPulsado = false;
    
    private bool BotonOptionsPulsado = false;
    
    private bool BotonGetVersionPROPulsado = false;
    
    /// <summary>
    /// Button objects assigned in the Inspector. Each one needs a GUITexture component, because
    /// SituarBotonesMenuInicio casts GetComponent(typeof(GUITexture)) on every one and then uses
    /// the result without a null check.
    /// </summary>
    public GameObject BotonConsigueVueltaRapida;
    
    public GameObject BotonNuevoMundial;
    
    public GameObject BotonClasificacionMundial;
    
    public GameObject BotonContinuarMundial;
    
    public GameObject BotonSalir;
    
    public GameObject BotonLogros;
    
    public GameObject BotonRankingCircuitos;
    
    public GameObject BotonOptions;
    
    public GameObject BotonGetVersionPRO;
    
    /// <summary>
    /// Cached GUITexture of each button, filled in by SituarBotonesMenuInicio. Update hit-tests and
    /// recolours these, so they are null until that method has run.
    /// </summary>
    private GUITexture ImagenBotonConsigueVueltaRapida;
    
    private GUITexture ImagenBotonNuevoMundial;
    
    private GUITexture ImagenBotonClasificacionMundial;
    
    private GUITexture ImagenBotonContinuarMundial;
    
    private GUITexture ImagenBotonSalir;
    
    private GUITexture ImagenBotonLogros;
    
    private GUITexture ImagenBotonRankingCircuitos;
    
    private GUITexture ImagenBotonOptions;
    
    private GUITexture ImagenBotonGetVersionPRO;
    
    /// <summary>
    /// Placed at z 0, below the z 1 of the buttons and the dark band and the z 2 of the two labels.
    /// </summary>
    public GUITexture ImagenEsquinaBandera;
    
    public GameObject Fondo;
    
    /// <summary>
    /// Dark band anchored to the top of the screen, a third of the screen width tall, placed at the
    /// end of SituarBotonesMenuInicio.
    /// </summary>
    public GUITexture FondoOscuro;
    
    /// <summary>
    /// Title and subtitle labels, sized and placed by SituarTitulo, which also overwrites their
    /// text.
    /// </summary>
    public GUIText Titulo;
    
    public GUIText SubTitulo;
    
    /// <summary>
    /// Taken from this same GameObject in Awake. Its clip is played once at full volume by every
    /// button action except Salir and GetVersionPRO.
    /// </summary>
    private AudioSource EfectoSonidoBoton;
    
    /// <summary>
    /// Also looked up on this GameObject in Awake. Only the continue-championship action calls it,
    /// before starting the load.
    /// </summary>
    private GUILoading ScriptGUILoading;
    
    /// <summary>
    /// Hidden only on the continue-championship path, right before the scene load.
    /// </summary>
    public GameObject BotonMasJuegos;
    
    /// <summary>
    /// Runs once when the menu loads. SituarBotonesMenuInicio has to run here, before the first
    /// Update, because it fills the Imagen fields that Update hit-tests.
    /// </summary>
    public virtual void Awake()
    {
        Publicidad.IniciarIntersticialAdmob();
        VariablesGlobales.ReproducirMusica = true;
        SituarBotonesMenuInicio();
        // Time.timeScale and AudioListener.volume are global and persist across scene loads, so
        // they are set back to 1 here whatever an earlier scene left them at.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // Both components must be on the same GameObject as this script. If either is missing, the
        // cast yields nothing usable, and the button actions that use it would then fail.
        EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
        ScriptGUILoading = (GUILoading)GetComponent(typeof(GUILoading));
    }
    
    /// <summary>
    /// Called every frame. The touch loop only records presses. Nothing happens until
    /// Input.touchCount falls to 0, and because only the touch-began position is tested, the action
    /// fires on release wherever the finger is lifted.
    /// </summary>
    public virtual void Update()
    {
        // Each touch that begins this frame is tested against the buttons in a fixed order and
        // marks at most one of them: the first whose GUITexture contains the touch position. Two
        // fingers starting on two different buttons can mark two flags.
        for (var i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                if (ImagenBotonConsigueVueltaRapida.HitTest(Input.GetTouch(i).position))
                {
                    // The pressed button's alpha is set to 0.7, the same value
                    // SituarBotonesMenuInicio gives an enabled button.
                    var alpha = 0.7f;
                    var color = ImagenBotonConsigueVueltaRapida.color;
                    color.a = alpha;
                    ImagenBotonConsigueVueltaRapida.color = color;
                    BotonConsigueVueltaRapidaPulsado = true;
                }
                else
                {
                    if (ImagenBotonNuevoMundial.HitTest(Input.GetTouch(i).position))
                    {
                        var alpha = 0.7f;
                        var color = ImagenBotonNuevoMundial.color;
                        color.a = alpha;
                        ImagenBotonNuevoMundial.color = color;
                        BotonNuevoMundialPulsado = true;
                    }
                    else
                    {
                        if (ImagenBotonContinuarMundial.HitTest(Input.GetTouch(i).position))
                        {
                            // A touch on the continue button is ignored unless
                            // BotonContinuarMundialActivado is 1 in PlayerPrefs; GetInt returns
                            // the default 0 when the key is missing.
                            if (PlayerPrefs.GetInt("BotonContinuarMundialActivado",0) == 1)
                            {
                                var alpha = 0.7f;
                                var color = ImagenBotonContinuarMundial.color;
                                color.a = alpha;
                                ImagenBotonContinuarMundial.color = color;
                                BotonContinuarMundialPulsado = true;
                            }
                        }
                        else
                        {
                            if (ImagenBotonClasificacionMundial.HitTest(Input.GetTouch(i).position))
                            {
                                // Classification only reacts when Estado_Mundial is above 0 and
                                // BotonContinuarMundialActivado is 1. Otherwise the touch is
                                // swallowed here, and the buttons further down this chain are not
                                // tested for it.
                                if (PlayerPrefs.GetInt("Estado_Mundial",0) > 0 
                                    && PlayerPrefs.GetInt("BotonContinuarMundialActivado",0) == 1)
                                {
                                    var alpha = 0.7f;
                                    var color = ImagenBotonClasificacionMundial.color;
                                    color.a = alpha;
                                    ImagenBotonClasificacionMundial.color = color;
                                    BotonClasificacionMundialPulsado = true;
                                }
                            }
                            else
                            {
                                if (ImagenBotonLogros.HitTest(Input.GetTouch(i).position))
                                {
                                    var alpha = 0.7f;
                                    var color = ImagenBotonLogros.color;
                                    color.a = alpha;
                                    ImagenBotonLogros.color = color;
                                    BotonLogrosPulsado = true;
                                }
                                else
                                {
                                    if (ImagenBotonSalir.HitTest(Input.GetTouch(i).position))
                                    {
                                        var alpha = 0.7f;
                                        var color = ImagenBotonSalir.color;
                                        color.a = alpha;
                                        ImagenBotonSalir.color = color;
                                        BotonSalirPulsado = true;
                                    }
                                    else
                                    {
                                        if (ImagenBotonRankingCircuitos.HitTest(Input.GetTouch(i).position))
                                        {
                                            var alpha = 0.7f;
                                            var color = ImagenBotonRankingCircuitos.color;
                                            color.a = alpha;
                                            ImagenBotonRankingCircuitos.color = color;
                                            BotonRankingCircuitosPulsado = true;
                                        }
                                        else
                                        {
                                            if (ImagenBotonOptions.HitTest(Input.GetTouch(i).position))
                                            {
                                                var alpha = 0.7f;
                                                var color = ImagenBotonOptions.color;
                                                color.a = alpha;
                                                ImagenBotonOptions.color = color;
                                                BotonOptionsPulsado = true;
                                            }
                                            else
                                            {
                                                if (ImagenBotonGetVersionPRO.HitTest(Input.GetTouch(i).position))
                                                {
                                                    var alpha = 0.7f;
                                                    var color = ImagenBotonGetVersionPRO.color;
                                                    color.a = alpha;
                                                    ImagenBotonGetVersionPRO.color = color;
                                                    BotonGetVersionPROPulsado = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Actions fire only when no finger is on screen. The else chain runs at most one action
        // per frame, and because flags stay set, the first marked flag in this order wins:
        // ConsigueVueltaRapida, NuevoMundial, ContinuarMundial, ClasificacionMundial, Logros,
        // Salir, RankingCircuitos, Options, GetVersionPRO.
        if (Input.touchCount == 0 && BotonConsigueVueltaRapidaPulsado)
        {
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
            // The global mode string is set before the car menu loads, so that scene sees the
            // quick-lap mode.
            VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
            Application.LoadLevel("MENU_CARS");
        }
        else
        {
            if (Input.touchCount == 0 && BotonNuevoMundialPulsado)
            {
                EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                // Estado_Mundial 0 starts a fresh championship: the mode is set,
                // VariablesGlobales.ReiniciarCampeonato is called and the name-entry scene loads.
                // Any other value sends the player to ESCENA_ALERTA_BORRAR_DATOS instead, without
                // resetting anything here.
                if (PlayerPrefs.GetInt("Estado_Mundial",0) == 0)
                {
                    VariablesGlobales.ModoJuego = "WORLD_CHAMPIONSHIP";
                    VariablesGlobales.ReiniciarCampeonato();
                    Application.LoadLevel("ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL");
                }
                else
                {
                    Application.LoadLevel("ESCENA_ALERTA_BORRAR_DATOS");
                }
            }
            else
            {
                if (Input.touchCount == 0 && BotonContinuarMundialPulsado)
                {
                    // The ActivarLoading call and the hiding of BotonMasJuegos happen before the
                    // sound and the load call, and in this branch only.
                    ScriptGUILoading.ActivarLoading();
                    BotonMasJuegos.SetActive(false);
                    EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                    VariablesGlobales.ModoJuego = "WORLD_CHAMPIONSHIP";
                    Application.LoadLevel("ESCENA_INTERMEDIA_CARRERA");
                }
                else
                {
                    if (Input.touchCount == 0 && BotonClasificacionMundialPulsado)
                    {
                        // Classification, Logros, RankingCircuitos and Options each play the sound
                        // and then load a scene by name. Those names must match scenes included in
                        // the build for Application.LoadLevel to find them.
                        EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                        Application.LoadLevel("ESCENA_RESULT_CLASIFICACION");
                    }
                    else
                    {
                        if (Input.touchCount == 0 && BotonLogrosPulsado)
                        {
                            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                            Application.LoadLevel("ESCENA_LOGROS");
                        }
                        else
                        {
                            if (Input.touchCount == 0 && BotonSalirPulsado)
                            {
                                // Salir quits without playing the button sound. Application.Quit
                                // has no effect when running inside the editor.
                                Application.Quit();
                            }
                            else
                            {
                                if (Input.touchCount == 0 && BotonRankingCircuitosPulsado)
                                {
                                    EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                                    Application.LoadLevel("MENU_RANKING_CIRCUITOS");
                                }
                                else
                                {
                                    if (Input.touchCount == 0 && BotonOptionsPulsado)
                                    {
                                        EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                                        Application.LoadLevel("MENU_OPTIONS");
                                    }
                                    else
                                    {
                                        if (Input.touchCount == 0 && BotonGetVersionPROPulsado)
                                        {
                                            // Only this branch clears its flag. Opening the URL
                                            // keeps this scene running, so without the reset the
                                            // same URL would be opened again on every following
                                            // frame with no touches.
                                            BotonGetVersionPROPulsado = false;
                                            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racingpro");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Caches every button's GUITexture, sets starting alphas from the saved championship state,
    /// and lays out all elements in pixels from the current screen size, finishing with
    /// SituarTitulo. Update never redoes this layout, so a change of screen size after Awake leaves
    /// the positions computed then.
    /// </summary>
    public virtual void SituarBotonesMenuInicio()
    {
        ImagenBotonConsigueVueltaRapida = (GUITexture)BotonConsigueVueltaRapida.GetComponent(typeof(GUITexture));
        ImagenBotonNuevoMundial = (GUITexture)BotonNuevoMundial.GetComponent(typeof(GUITexture));
        ImagenBotonContinuarMundial = (GUITexture)BotonContinuarMundial.GetComponent(typeof(GUITexture));
        ImagenBotonClasificacionMundial = (GUITexture)BotonClasificacionMundial.GetComponent(typeof(GUITexture));
        ImagenBotonLogros = (GUITexture)BotonLogros.GetComponent(typeof(GUITexture));
        ImagenBotonSalir = (GUITexture)BotonSalir.GetComponent(typeof(GUITexture));
        ImagenBotonRankingCircuitos = (GUITexture)BotonRankingCircuitos.GetComponent(typeof(GUITexture));
        ImagenBotonOptions = (GUITexture)BotonOptions.GetComponent(typeof(GUITexture));
        ImagenBotonGetVersionPRO = (GUITexture)BotonGetVersionPRO.GetComponent(typeof(GUITexture));
        // The seven buttons that do not depend on championship state always start at alpha 0.7.
        float alpha;
        alpha = 0.7f;
        var color = ImagenBotonConsigueVueltaRapida.color;
        color.a = alpha;
        ImagenBotonConsigueVueltaRapida.color = color;
        alpha = 0.7f;
        color = ImagenBotonNuevoMundial.color;
        color.a = alpha;
        ImagenBotonNuevoMundial.color = color;
        alpha = 0.7f;
        color = ImagenBotonLogros.color;
        color.a = alpha;
        ImagenBotonLogros.color = color;
        alpha = 0.7f;
        color = ImagenBotonSalir.color;
        color.a = alpha;
        ImagenBotonSalir.color = color;
        alpha = 0.7f;
        color = ImagenBotonRankingCircuitos.color;
        color.a = alpha;
        ImagenBotonRankingCircuitos.color = color;
        alpha = 0.7f;
        color = ImagenBotonOptions.color;
        color.a = alpha;
        ImagenBotonOptions.color = color;
        alpha = 0.7f;
        color = ImagenBotonGetVersionPRO.color;
        color.a = alpha;
        ImagenBotonGetVersionPRO.color = color;
        // The two championship buttons follow Estado_Mundial. At 0, both classification and
        // continue are dimmed to 0.3. At 1 with BotonContinuarMundialActivado 1, both show at 0.7.
        // At 2, classification shows at 0.7 and continue at 0.3. Any other combination, such as
        // Estado_Mundial 1 with that key at 0, leaves their colours as set in the scene.
        if (PlayerPrefs.GetInt("Estado_Mundial",0) == 0)
        {
            alpha = 0.3f;
            color = ImagenBotonClasificacionMundial.color;
            color.a = alpha;
            ImagenBotonClasificacionMundial.color = color;
            alpha = 0.3f;
            color = ImagenBotonContinuarMundial.color;
            color.a = alpha;
            ImagenBotonContinuarMundial.color = color;
        }
        else
        {
            if (PlayerPrefs.GetInt("Estado_Mundial",0) == 1 
                && PlayerPrefs.GetInt("BotonContinuarMundialActivado",0) == 1)
            {
                alpha = 0.7f;
                color = ImagenBotonClasificacionMundial.color;
                color.a = alpha;
                ImagenBotonClasificacionMundial.color = color;
                alpha = 0.7f;
                color = ImagenBotonContinuarMundial.color;
                color.a = alpha;
                ImagenBotonContinuarMundial.color = color;
            }
            else
            {
                if (PlayerPrefs.GetInt("Estado_Mundial",0) == 2)
                {
                    alpha = 0.7f;
                    color = ImagenBotonClasificacionMundial.color;
                    color.a = alpha;
                    ImagenBotonClasificacionMundial.color = color;
                    alpha = 0.3f;
                    color = ImagenBotonContinuarMundial.color;
                    color.a = alpha;
                    ImagenBotonContinuarMundial.color = color;
                }
            }
        }
        // Screen.width / 15 is integer division done before conversion to float, so on a 1280×720
        // screen margen is 85, not 85.33. It is the vertical step between button rows.
        float margen = Screen.width / 15;
        // With the transform position at the origin and scale at zero, a GUITexture is drawn
        // purely from its pixelInset, measured in pixels from the bottom-left of the screen. The z
        // value only sets draw order.
        ImagenBotonNuevoMundial.transform.position = Vector3.zero;
        var zpos = 1;
        var position = ImagenBotonNuevoMundial.transform.position;
        position.z = zpos;
        ImagenBotonNuevoMundial.transform.position = position;
        ImagenBotonNuevoMundial.transform.localScale = Vector3.zero;
        // Every button is Screen.width / 2.2 wide and an eighth of that tall. At 1280 wide that is
        // about 581.8 × 72.7 pixels.
        float anchura = Screen.width / 2.2f;
        // pixelInset is a Rect struct, so each field is changed on a copy and the copy written
        // back. Assigning a field straight through the property would not change the texture. The
        // same read-modify-write pattern repeats for every element below.
        var pixelInset = ImagenBotonNuevoMundial.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonNuevoMundial.guiTexture.pixelInset = pixelInset;
        float altura = ImagenBotonNuevoMundial.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonNuevoMundial.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonNuevoMundial.guiTexture.pixelInset = pixelInset;
        // The left column's x is Screen.width / 50, again with integer division: 25 at 1280 wide,
        // so those buttons span roughly 25 to 606.8.
        float posX = Screen.width / 50;
        pixelInset = ImagenBotonNuevoMundial.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonNuevoMundial.guiTexture.pixelInset = pixelInset;
        // Rows count down from two thirds of the screen height. At 1280×720, this first row's
        // bottom edge is 480 − 85 = 395, and the next rows are at 310, 225 and 140.
        float posY = Screen.height/ 1.5f-margen;
        pixelInset = ImagenBotonNuevoMundial.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonNuevoMundial.guiTexture.pixelInset = pixelInset;
        ImagenBotonContinuarMundial.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonContinuarMundial.transform.position;
        position.z = zpos;
        ImagenBotonContinuarMundial.transform.position = position;
        ImagenBotonContinuarMundial.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonContinuarMundial.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonContinuarMundial.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonContinuarMundial.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonContinuarMundial.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonContinuarMundial.guiTexture.pixelInset = pixelInset;
        posX = Screen.width / 50;
        pixelInset = ImagenBotonContinuarMundial.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonContinuarMundial.guiTexture.pixelInset = pixelInset;
        // Second left-hand row, one margen lower than the first.
        posY = Screen.height/ 1.5f-margen*2;
        pixelInset = ImagenBotonContinuarMundial.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonContinuarMundial.guiTexture.pixelInset = pixelInset;
        ImagenBotonClasificacionMundial.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonClasificacionMundial.transform.position;
        position.z = zpos;
        ImagenBotonClasificacionMundial.transform.position = position;
        ImagenBotonClasificacionMundial.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonClasificacionMundial.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonClasificacionMundial.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonClasificacionMundial.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonClasificacionMundial.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonClasificacionMundial.guiTexture.pixelInset = pixelInset;
        posX = Screen.width / 50;
        pixelInset = ImagenBotonClasificacionMundial.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonClasificacionMundial.guiTexture.pixelInset = pixelInset;
        posY = Screen.height/ 1.5f-margen*3;
        pixelInset = ImagenBotonClasificacionMundial.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonClasificacionMundial.guiTexture.pixelInset = pixelInset;
        ImagenBotonOptions.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonOptions.transform.position;
        position.z = zpos;
        ImagenBotonOptions.transform.position = position;
        ImagenBotonOptions.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonOptions.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonOptions.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonOptions.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonOptions.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonOptions.guiTexture.pixelInset = pixelInset;
        posX = Screen.width / 50;
        pixelInset = ImagenBotonOptions.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonOptions.guiTexture.pixelInset = pixelInset;
        posY = Screen.height/ 1.5f-margen*4;
        pixelInset = ImagenBotonOptions.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonOptions.guiTexture.pixelInset = pixelInset;
        ImagenBotonConsigueVueltaRapida.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonConsigueVueltaRapida.transform.position;
        position.z = zpos;
        ImagenBotonConsigueVueltaRapida.transform.position = position;
        ImagenBotonConsigueVueltaRapida.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset = pixelInset;
        // The right column starts at Screen.width / 1.9 (float division), about 673.7 at 1280
        // wide. With a width of about 581.8, these buttons end near 1255.5, and the gap between
        // the two columns is about 66.9 pixels.
        posX = Screen.width / 1.9f;
        pixelInset = ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset = pixelInset;
        // The right column reuses the same four row heights as the left one, so the grid is two
        // columns of four.
        posY = Screen.height/ 1.5f-margen;
        pixelInset = ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonConsigueVueltaRapida.guiTexture.pixelInset = pixelInset;
        ImagenBotonRankingCircuitos.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonRankingCircuitos.transform.position;
        position.z = zpos;
        ImagenBotonRankingCircuitos.transform.position = position;
        ImagenBotonRankingCircuitos.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonRankingCircuitos.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonRankingCircuitos.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonRankingCircuitos.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonRankingCircuitos.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonRankingCircuitos.guiTexture.pixelInset = pixelInset;
        posX = Screen.width / 1.9f;
        pixelInset = ImagenBotonRankingCircuitos.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonRankingCircuitos.guiTexture.pixelInset = pixelInset;
        posY = Screen.height/ 1.5f-margen*2;
        pixelInset = ImagenBotonRankingCircuitos.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonRankingCircuitos.guiTexture.pixelInset = pixelInset;
        ImagenBotonLogros.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonLogros.transform.position;
        position.z = zpos;
        ImagenBotonLogros.transform.position = position;
        ImagenBotonLogros.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonLogros.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonLogros.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonLogros.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonLogros.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonLogros.guiTexture.pixelInset = pixelInset;
        posX = Screen.width / 1.9f;
        pixelInset = ImagenBotonLogros.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonLogros.guiTexture.pixelInset = pixelInset;
        posY = Screen.height/ 1.5f-margen*3;
        pixelInset = ImagenBotonLogros.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonLogros.guiTexture.pixelInset = pixelInset;
        ImagenBotonSalir.transform.position = Vector3.zero;
        zpos = 1;
        position = ImagenBotonSalir.transform.position;
        position.z = zpos;
        ImagenBotonSalir.transform.position = position;
        ImagenBotonSalir.transform.localScale = Vector3.zero;
        anchura = Screen.width / 2.2f;
        pixelInset = ImagenBotonSalir.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenBotonSalir.guiTexture.pixelInset = pixelInset;
        altura = ImagenBotonSalir.guiTexture.pixelInset.width / 8;
        pixelInset = ImagenBotonSalir.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenBotonSalir.guiTexture.pixelInset = pixelInset;
        posX = Screen.width / 1.9f;
        pixelInset = ImagenBotonSalir.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenBotonSalir.guiTexture.pixelInset = pixelInset;
        posY = Screen.height/ 1.5f-margen*4;
        pixelInset = ImagenBotonSalir.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenBotonSalir.guiTexture.pixelInset = pixelInset;
        ImagenEsquinaBandera.transform.position = Vector3.zero;
        // The flag uses z 0 where every button uses 1, which keeps it behind them.
        zpos = 0;
        position = ImagenEsquinaBandera.transform.position;
        position.z = zpos;
        ImagenEsquinaBandera.transform.position = position;
        ImagenEsquinaBandera.transform.localScale = Vector3.zero;
        // The flag spans the full screen width, and its height is half of that.
        anchura = Screen.width;
        pixelInset = ImagenEsquinaBandera.guiTexture.pixelInset;
        pixelInset.width = anchura;
        ImagenEsquinaBandera.guiTexture.pixelInset = pixelInset;
        altura = ImagenEsquinaBandera.guiTexture.pixelInset.width / 2;
        pixelInset = ImagenEsquinaBandera.guiTexture.pixelInset;
        pixelInset.height = altura;
        ImagenEsquinaBandera.guiTexture.pixelInset = pixelInset;
        posX = 0;
        pixelInset = ImagenEsquinaBandera.guiTexture.pixelInset;
        pixelInset.x = posX;
        ImagenEsquinaBandera.guiTexture.pixelInset = pixelInset;
        // At 1280×720 the flag is 1280 × 640, so y is 720 − 640 = 80 and its top edge meets the
        // top of the screen. On a screen less than half as tall as it is wide, y goes negative and
        // the lower part falls off the bottom.
        posY = Screen.height- ImagenEsquinaBandera.guiTexture.pixelInset.height;
        pixelInset = ImagenEsquinaBandera.guiTexture.pixelInset;
        pixelInset.y = posY;
        ImagenEsquinaBandera.guiTexture.pixelInset = pixelInset;
        FondoOscuro.transform.position = Vector3.zero;
        zpos = 1;
        position = FondoOscuro.transform.position;
        position.z = zpos;
        FondoOscuro.transform.position = position;
        FondoOscuro.transform.localScale = Vector3.zero;
        anchura = Screen.width;
        pixelInset = FondoOscuro.guiTexture.pixelInset;
        pixelInset.width = anchura;
        FondoOscuro.guiTexture.pixelInset = pixelInset;
        // The dark band is a third of the width tall and also anchored to the top. At 1280×720 it
        // measures 1280 × about 426.7, with y about 293.3.
        altura = FondoOscuro.guiTexture.pixelInset.width / 3;
        pixelInset = FondoOscuro.guiTexture.pixelInset;
        pixelInset.height = altura;
        FondoOscuro.guiTexture.pixelInset = pixelInset;
        posX = 0;
        pixelInset = FondoOscuro.guiTexture.pixelInset;
        pixelInset.x = posX;
        FondoOscuro.guiTexture.pixelInset = pixelInset;
        posY = Screen.height- FondoOscuro.guiTexture.pixelInset.height;
        pixelInset = FondoOscuro.guiTexture.pixelInset;
        pixelInset.y = posY;
        FondoOscuro.guiTexture.pixelInset = pixelInset;
        // The labels are placed last, after every image has its final inset.
        SituarTitulo();
    }
    
    /// <summary>
    /// Sizes and places the title and subtitle, both centred horizontally on half the screen width,
    /// and writes their fixed text. With the transform at the origin, pixelOffset is in pixels from
    /// the bottom-left; how the text sits around that point depends on the GUIText anchor, which is
    /// not changed here.
    /// </summary>
    public virtual void SituarTitulo()
    {
        // Font sizes also use integer division: at 1280 wide, the title is 106 and the subtitle
        // 51.
        Titulo.fontSize = Screen.width / 12;
        Titulo.transform.position = Vector3.zero;
        var zpos = 2;
        var position = Titulo.transform.position;
        position.z = zpos;
        Titulo.transform.position = position;
        Titulo.transform.localScale = Vector3.zero;
        var posX = Screen.width / 2;
        var pixelOffset = Titulo.guiText.pixelOffset;
        pixelOffset.x = posX;
        Titulo.guiText.pixelOffset = pixelOffset;
        // The title's offset y equals Screen.height, the top edge of the screen.
        float posY = Screen.height;
        pixelOffset = Titulo.guiText.pixelOffset;
        pixelOffset.y = posY;
        Titulo.guiText.pixelOffset = pixelOffset;
        Titulo.text = "TRUCK RACING NITRO";
        SubTitulo.fontSize = Screen.width / 25;
        SubTitulo.transform.position = Vector3.zero;
        zpos = 2;
        position = SubTitulo.transform.position;
        position.z = zpos;
        SubTitulo.transform.position = position;
        SubTitulo.transform.localScale = Vector3.zero;
        posX = Screen.width / 2;
        pixelOffset = SubTitulo.guiText.pixelOffset;
        pixelOffset.x = posX;
        SubTitulo.guiText.pixelOffset = pixelOffset;
        // The subtitle sits at 0.85 of the height, 612 pixels on a 720-pixel-tall screen, below
        // the title.
        posY = Screen.height*0.85f;
        pixelOffset = SubTitulo.guiText.pixelOffset;
        pixelOffset.y = posY;
        SubTitulo.guiText.pixelOffset = pixelOffset;
        SubTitulo.text = "FULL CHAMPIONSHIP TRUCK NITRO";
    }
}
