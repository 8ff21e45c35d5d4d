/*
 * Shows the results screen of a fast-lap race as a five-row table (car, total laps, circuit,
 * fastest lap, total time), with three touch buttons that each load another scene. Awake sizes the
 * fonts and calls SituarBotones. That call caches the buttons' GUITexture components, sets their
 * transparency, places buttons and background in screen pixels, and builds the table strings from
 * VariablesGlobales; ObtenerNombreCoche supplies the car name. Update marks a button as pressed
 * when a touch begins on it, and once no finger remains on the screen it plays the click sound and
 * loads the matching scene. OnGUI draws the table every GUI pass from the strings prepared
 * earlier.
 */
using System;
using UnityEngine;
[Serializable]
public class EscenaResultVueltaRapida : MonoBehaviour
{
    /// <summary>
    /// Pressed flags are set in Update when a touch begins on the button and are acted on only once
    /// Input.touchCount drops to zero, so a scene loads on release rather than on press; nothing in
    /// this class clears them.
    /// </summary>
    private bool BotonInicioPulsado;

    private bool BotonSeleccionarCircuitoPulsado;

    private bool BotonIntroducirDatosOnlinePulsado;

    public GameObject BotonInicio;

    public GameObject BotonSeleccionarCircuito;

    public GameObject BotonIntroducirDatosOnline;

    /// <summary>
    /// Filled by SituarBotones from the button objects; Update dereferences them every frame, so
    /// Awake must have run SituarBotones first.
    /// </summary>
    private GUITexture ImagenBotonInicio;

    private GUITexture ImagenBotonSeleccionarCircuito;

    private GUITexture ImagenBotonIntroducirDatosOnline;

    public GameObject Fondo;

    private string TextoCocheUsado;

    private string TextoNumeroTotalVueltas;

    private string TextoCircuito;

    private string TextoTiempoVueltaRapida;

    private string TextoTiempoTotal;

    private string NombreCoche;

    public GUISkin MiSkinTABLA;

    public GUISkin MiSkinTABLACABECERA;

    public GUISkin MiSkinTABLAVACIA;

    private int AnchoPantalla;

    /// <summary>
    /// Width of one table column: a fifth of the screen width, computed with integer division
    /// before conversion to float, e.g. 1280 px gives 256 and 1283 px also gives 256.
    /// </summary>
    private float AnchoFila;

    private AudioSource EfectoSonidoBoton;

    public virtual void Awake()
    {
        AnchoPantalla = Screen.width;
        AnchoFila = Screen.width / 5;
        // Runs before the font sizing and AudioSource lookup; it also builds the text fields that
        // OnGUI reads.
        SituarBotones();
        // Integer division again: a 1280 px wide screen gives font size 25 for all three skins.
        MiSkinTABLA.label.fontSize = Screen.width / 50;
        MiSkinTABLACABECERA.label.fontSize = Screen.width / 50;
        MiSkinTABLAVACIA.label.fontSize = Screen.width / 50;
        EfectoSonidoBoton = ((AudioSource)GetComponent(typeof(AudioSource)));
        // Resets the global time scale and listener volume to normal for this scene.
        Time.timeScale = 1;
        AudioListener.volume = 1;
    }

    public virtual void Update()
    {
        // Only touches in the Began phase count. The else chain means one touch marks at most one
        // button, tested in the order Inicio, SeleccionarCircuito, IntroducirDatosOnline. A
        // pressed button is shown at alpha 0.5.
        for (int i = 0; i < Input.touchCount; i++)
        {
            if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                if (ImagenBotonInicio.HitTest(Input.GetTouch(i).position))
                {
                    var alfaInicio = 0.5f;
                    var colorInicio = ImagenBotonInicio.color;
                    colorInicio.a = alfaInicio;
                    ImagenBotonInicio.color = colorInicio;
                    BotonInicioPulsado = true;
                }
                else
                {
                    if (ImagenBotonSeleccionarCircuito.HitTest(Input.GetTouch(i).position))
                    {
                        var alfaCircuito = 0.5f;
                        var colorCircuito = ImagenBotonSeleccionarCircuito.color;
                        colorCircuito.a = alfaCircuito;
                        ImagenBotonSeleccionarCircuito.color = colorCircuito;
                        BotonSeleccionarCircuitoPulsado = true;
                    }
                    else
                    {
                        // The online-data button accepts a press only when the race recorded more
                        // than zero laps, matching the 0.3 dimmed alpha SituarBotones gives it
                        // otherwise.
                        if ((ImagenBotonIntroducirDatosOnline.HitTest(Input.GetTouch(i).position) && VariablesGlobales.NumeroTotalVueltasCarreraVueltaRapida > 0))
                        {
                            var alfaDatos = 0.5f;
                            var colorDatos = ImagenBotonIntroducirDatosOnline.color;
                            colorDatos.a = alfaDatos;
                            ImagenBotonIntroducirDatosOnline.color = colorDatos;
                            BotonIntroducirDatosOnlinePulsado = true;
                        }
                    }
                }
            }
        }
        // Release handling: with no fingers down, the first set flag in the order Inicio,
        // SeleccionarCircuito, IntroducirDatosOnline wins. The button's alpha goes back to 0.7 and
        // its scene is loaded.
        if (Input.touchCount == 0 && BotonInicioPulsado)
        {
            // Plays the AudioSource's own clip at full volume as a one-shot so it does not replace
            // any clip already playing on that source.
            EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
            var alfaInicio = 0.7f;
            var colorInicio = ImagenBotonInicio.color;
            colorInicio.a = alfaInicio;
            ImagenBotonInicio.color = colorInicio;
            Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
        }
        else
        {
            if (Input.touchCount == 0 && BotonSeleccionarCircuitoPulsado)
            {
                EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                var alfaCircuito = 0.7f;
                var colorCircuito = ImagenBotonSeleccionarCircuito.color;
                colorCircuito.a = alfaCircuito;
                ImagenBotonSeleccionarCircuito.color = colorCircuito;
                Application.LoadLevel("MENU_CIRCUITOS");
            }
            else
            {
                if (Input.touchCount == 0 && BotonIntroducirDatosOnlinePulsado)
                {
                    EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
                    var alfaDatos = 0.7f;
                    var colorDatos = ImagenBotonIntroducirDatosOnline.color;
                    colorDatos.a = alfaDatos;
                    ImagenBotonIntroducirDatosOnline.color = colorDatos;
                    Application.LoadLevel("ESCENA_INTRODUCIR_DATOS_RANKING_ONLINE");
                }
            }
        }
    }

    public virtual void SituarBotones()
    {
        ImagenBotonSeleccionarCircuito = ((GUITexture)BotonSeleccionarCircuito.GetComponent(typeof(GUITexture)));
        ImagenBotonInicio = ((GUITexture)BotonInicio.GetComponent(typeof(GUITexture)));
        ImagenBotonIntroducirDatosOnline = ((GUITexture)BotonIntroducirDatosOnline.GetComponent(typeof(GUITexture)));
        var alfaCircuito = 0.7f;
        var colorCircuito = ImagenBotonSeleccionarCircuito.color;
        colorCircuito.a = alfaCircuito;
        ImagenBotonSeleccionarCircuito.color = colorCircuito;
        var alfaInicio = 0.7f;
        var colorInicio = ImagenBotonInicio.color;
        colorInicio.a = alfaInicio;
        ImagenBotonInicio.color = colorInicio;
        // Alpha 0.7 is the normal look for every button; the online-data button is drawn at 0.3
        // when there are no laps, signalling that it cannot be pressed.
        if (VariablesGlobales.NumeroTotalVueltasCarreraVueltaRapida > 0)
        {
            var alfaDatos = 0.7f;
            var colorDatos = ImagenBotonIntroducirDatosOnline.color;
            colorDatos.a = alfaDatos;
            ImagenBotonIntroducirDatosOnline.color = colorDatos;
        }
        else
        {
            var alfaDatos = 0.3f;
            var colorDatos = ImagenBotonIntroducirDatosOnline.color;
            colorDatos.a = alfaDatos;
            ImagenBotonIntroducirDatosOnline.color = colorDatos;
        }
        var imagenFondo = ((GUITexture)Fondo.GetComponent(typeof(GUITexture)));
        // Vertical step between buttons, integer division: 1280 px wide gives 85.
        var separacion = (Screen.width / 15);

        // Zero position and zero scale make the GUITexture draw purely from its pixelInset in
        // screen pixels. The z of 1 puts the button in front of the background, which gets z 0.
        ImagenBotonIntroducirDatosOnline.transform.position = Vector3.zero;
        var profundidadDatos = 1;
        var posicionDatos = ImagenBotonIntroducirDatosOnline.transform.position;
        posicionDatos.z = profundidadDatos;
        ImagenBotonIntroducirDatosOnline.transform.position = posicionDatos;
        ImagenBotonIntroducirDatosOnline.transform.localScale = Vector3.zero;
        // Each button is Screen.width/2.3 wide and one eighth of that high. On 1280x720 that is
        // about 556.5 by 69.6 px, with x about 673.7, the right half of the screen.
        var anchoDatos = (Screen.width / 2.3f);
        // pixelInset is a Rect struct, so each edit copies it, changes one field and assigns it
        // back; editing the copy alone would have no effect.
        var marcoDatosAncho = ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset;
        marcoDatosAncho.width = anchoDatos;
        ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset = marcoDatosAncho;
        // Height is read back from the width just stored, keeping the 8:1 ratio.
        var altoDatos = ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset.width / 8;
        var marcoDatosAlto = ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset;
        marcoDatosAlto.height = altoDatos;
        ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset = marcoDatosAlto;
        var xDatos = (Screen.width / 1.9f);
        var marcoDatosX = ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset;
        marcoDatosX.x = xDatos;
        ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset = marcoDatosX;
        // pixelInset y counts up from the bottom of the screen. On 720 px height with step 85 this
        // is 450 - 85 = 365, so this button sits highest. SeleccionarCircuito follows at 280 and
        // Inicio at 195; the 69.6 px height is below the 85 step, so they do not overlap.
        var yDatos = (Screen.height / 1.6f - separacion);
        var marcoDatosY = ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset;
        marcoDatosY.y = yDatos;
        ImagenBotonIntroducirDatosOnline.guiTexture.pixelInset = marcoDatosY;

        ImagenBotonSeleccionarCircuito.transform.position = Vector3.zero;
        var profundidadCircuito = 1;
        var posicionCircuito = ImagenBotonSeleccionarCircuito.transform.position;
        posicionCircuito.z = profundidadCircuito;
        ImagenBotonSeleccionarCircuito.transform.position = posicionCircuito;
        ImagenBotonSeleccionarCircuito.transform.localScale = Vector3.zero;
        var anchoCircuito = (Screen.width / 2.3f);
        var marcoCircuitoAncho = ImagenBotonSeleccionarCircuito.guiTexture.pixelInset;
        marcoCircuitoAncho.width = anchoCircuito;
        ImagenBotonSeleccionarCircuito.guiTexture.pixelInset = marcoCircuitoAncho;
        var altoCircuito = ImagenBotonSeleccionarCircuito.guiTexture.pixelInset.width / 8;
        var marcoCircuitoAlto = ImagenBotonSeleccionarCircuito.guiTexture.pixelInset;
        marcoCircuitoAlto.height = altoCircuito;
        ImagenBotonSeleccionarCircuito.guiTexture.pixelInset = marcoCircuitoAlto;
        var xCircuito = (Screen.width / 1.9f);
        var marcoCircuitoX = ImagenBotonSeleccionarCircuito.guiTexture.pixelInset;
        marcoCircuitoX.x = xCircuito;
        ImagenBotonSeleccionarCircuito.guiTexture.pixelInset = marcoCircuitoX;
        var yCircuito = (Screen.height / 1.6f - separacion*2);
        var marcoCircuitoY = ImagenBotonSeleccionarCircuito.guiTexture.pixelInset;
        marcoCircuitoY.y = yCircuito;
        ImagenBotonSeleccionarCircuito.guiTexture.pixelInset = marcoCircuitoY;

        ImagenBotonInicio.transform.position = Vector3.zero;
        var profundidadInicio = 1;
        var posicionInicio = ImagenBotonInicio.transform.position;
        posicionInicio.z = profundidadInicio;
        ImagenBotonInicio.transform.position = posicionInicio;
        ImagenBotonInicio.transform.localScale = Vector3.zero;
        var anchoInicio = (Screen.width / 2.3f);
        var marcoInicioAncho = ImagenBotonInicio.guiTexture.pixelInset;
        marcoInicioAncho.width = anchoInicio;
        ImagenBotonInicio.guiTexture.pixelInset = marcoInicioAncho;
        var altoInicio = ImagenBotonInicio.guiTexture.pixelInset.width / 8;
        var marcoInicioAlto = ImagenBotonInicio.guiTexture.pixelInset;
        marcoInicioAlto.height = altoInicio;
        ImagenBotonInicio.guiTexture.pixelInset = marcoInicioAlto;
        var xInicio = (Screen.width / 1.9f);
        var marcoInicioX = ImagenBotonInicio.guiTexture.pixelInset;
        marcoInicioX.x = xInicio;
        ImagenBotonInicio.guiTexture.pixelInset = marcoInicioX;
        var yInicio = (Screen.height / 1.6f - separacion*3);
        var marcoInicioY = ImagenBotonInicio.guiTexture.pixelInset;
        marcoInicioY.y = yInicio;
        ImagenBotonInicio.guiTexture.pixelInset = marcoInicioY;

        // Background layout: full screen width, height Screen.height/1.2 and bottom edge at
        // Screen.height/6 (integer division). On 720 px that spans 120 to 720, reaching the top
        // edge; z 0 keeps it behind the buttons.
        imagenFondo.transform.position = Vector3.zero;
        var profundidadFondo = 0;
        var posicionFondo = imagenFondo.transform.position;
        posicionFondo.z = profundidadFondo;
        imagenFondo.transform.position = posicionFondo;
        imagenFondo.transform.localScale = Vector3.zero;
        var anchoFondo = Screen.width;
        var marcoFondoAncho = imagenFondo.guiTexture.pixelInset;
        marcoFondoAncho.width = anchoFondo;
        imagenFondo.guiTexture.pixelInset = marcoFondoAncho;
        var altoFondo = (Screen.height / 1.2f);
        var marcoFondoAlto = imagenFondo.guiTexture.pixelInset;
        marcoFondoAlto.height = altoFondo;
        imagenFondo.guiTexture.pixelInset = marcoFondoAlto;
        var xFondo = 0;
        var marcoFondoX = imagenFondo.guiTexture.pixelInset;
        marcoFondoX.x = xFondo;
        imagenFondo.guiTexture.pixelInset = marcoFondoX;
        var yFondo = (Screen.height / 6);
        var marcoFondoY = imagenFondo.guiTexture.pixelInset;
        marcoFondoY.y = yFondo;
        imagenFondo.guiTexture.pixelInset = marcoFondoY;

        // Table strings are built once here, so changes to VariablesGlobales after Awake are not
        // reflected on screen.
        ObtenerNombreCoche();
        TextoCocheUsado = NombreCoche;
        TextoNumeroTotalVueltas = "" + VariablesGlobales.NumeroTotalVueltasCarreraVueltaRapida;
        TextoCircuito = VariablesGlobales.CircuitoVueltaRapida;
        var tiempoVuelta = VariablesGlobales.TiempoVueltaRapida;
        // Seconds are split into minutes, seconds and hundredths by truncation. 83.456 gives 1, 23
        // and 45 (8345.6 % 100 = 45.6), shown as "01:23:45"; minutes above 99 print with more
        // digits.
        var minutosVuelta = ((int)(tiempoVuelta / 60));
        var segundosVuelta = ((int)(tiempoVuelta % 60));
        var centesimasVuelta = ((int)(tiempoVuelta * 100 % 100));
        TextoTiempoVueltaRapida = string.Format("{0:00}:{1:00}:{2:00}", minutosVuelta, segundosVuelta, centesimasVuelta);
        var tiempoTotal = VariablesGlobales.TiempoTotalCarreraVueltaRapida;
        var minutosTotal = ((int)(tiempoTotal / 60));
        var segundosTotal = ((int)(tiempoTotal % 60));
        var centesimasTotal = ((int)(tiempoTotal * 100 % 100));
        TextoTiempoTotal = string.Format("{0:00}:{1:00}:{2:00}", minutosTotal, segundosTotal, centesimasTotal);
    }

    /// <summary>
    /// Maps car model indices 0 to 4 to fixed name strings; any other index leaves NombreCoche with
    /// whatever value it already held.
    /// </summary>
    public virtual void ObtenerNombreCoche()
    {
        if (VariablesGlobales.ModeloCocheVueltaRapida == 0)
        {
            NombreCoche = "FR 1001";
        }
        else
        {
            if (VariablesGlobales.ModeloCocheVueltaRapida == 1)
            {
                NombreCoche = "RN 1001";
            }
            else
            {
                if (VariablesGlobales.ModeloCocheVueltaRapida == 2)
                {
                    NombreCoche = "MC 1001";
                }
                else
                {
                    if (VariablesGlobales.ModeloCocheVueltaRapida == 3)
                    {
                        NombreCoche = "RL 1001";
                    }
                    else
                    {
                        if (VariablesGlobales.ModeloCocheVueltaRapida == 4)
                        {
                            NombreCoche = "RB 1001";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Draws the table top-down, first skipping Screen.height/6 pixels. Each row is a blank spacer
    /// of AnchoFila/2.5 px in the empty skin, a header label in the header skin and the value in
    /// the table skin. GUI.skin is switched before every label, so the order of assignments
    /// matters. On 1280 px the spacer is 102.4 px and each column 256 px.
    /// </summary>
    public virtual void OnGUI()
    {
        GUILayout.Space(Screen.height / 6);
        GUILayout.BeginHorizontal();
        GUI.skin = MiSkinTABLAVACIA;
        GUILayout.Label("", GUILayout.Width(AnchoFila / 2.5f));
        GUI.skin = MiSkinTABLACABECERA;
        GUILayout.Label("CAR", GUILayout.Width(AnchoFila));
        GUI.skin = MiSkinTABLA;
        GUILayout.Label(NombreCoche, GUILayout.Width(AnchoFila));
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUI.skin = MiSkinTABLAVACIA;
        GUILayout.Label("", GUILayout.Width(AnchoFila / 2.5f));
        GUI.skin = MiSkinTABLACABECERA;
        GUILayout.Label("TOTAL LAPS", GUILayout.Width(AnchoFila));
        GUI.skin = MiSkinTABLA;
        GUILayout.Label(TextoNumeroTotalVueltas, GUILayout.Width(AnchoFila));
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUI.skin = MiSkinTABLAVACIA;
        GUILayout.Label("", GUILayout.Width(AnchoFila / 2.5f));
        GUI.skin = MiSkinTABLACABECERA;
        GUILayout.Label("CIRCUIT", GUILayout.Width(AnchoFila));
        GUI.skin = MiSkinTABLA;
        GUILayout.Label(TextoCircuito, GUILayout.Width(AnchoFila));
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUI.skin = MiSkinTABLAVACIA;
        GUILayout.Label("", GUILayout.Width(AnchoFila / 2.5f));
        GUI.skin = MiSkinTABLACABECERA;
        GUILayout.Label("FASTER LAP", GUILayout.Width(AnchoFila));
        GUI.skin = MiSkinTABLA;
        GUILayout.Label(TextoTiempoVueltaRapida, GUILayout.Width(AnchoFila));
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUI.skin = MiSkinTABLAVACIA;
        GUILayout.Label("", GUILayout.Width(AnchoFila / 2.5f));
        GUI.skin = MiSkinTABLACABECERA;
        GUILayout.Label("TOTAL TIME", GUILayout.Width(AnchoFila));
        GUI.skin = MiSkinTABLA;
        GUILayout.Label(TextoTiempoTotal, GUILayout.Width(AnchoFila));
        GUILayout.EndHorizontal();
    }
}
