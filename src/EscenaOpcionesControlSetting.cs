/*
 * Runs a touch-driven options screen where the player picks one of three control modes, returns to
 * the main menu, or tunes a sensitivity value. Awake sizes and places the GUITexture buttons, the
 * per-mode marker images, the background and the slider geometry in pixels taken from Screen.width
 * and Screen.height, then shows the marker for the mode stored in PlayerPrefs. Update records
 * which button a new touch landed on and dims it, then acts on that press only once no fingers
 * remain on the screen. OnGUI draws the slider in the rectangle computed at Awake and writes its
 * value back to the PlayerPrefs key that Start read from.
 */
using UnityEngine;

[System.Serializable]
public class EscenaOpcionesControlSetting : MonoBehaviour
{
       /// <summary>
       /// Four tappable images: the three control-mode buttons and the back button. SituarBotones
       /// overwrites their pixelInset, position and scale, so layout values set in the editor are
       /// replaced at Awake.
       /// </summary>
       public GUITexture ImagenBotonControlBotones;
    public GUITexture ImagenBotonControlVolanteJoystick;
    public GUITexture ImagenBotonControlAcelerometro;
    public GUITexture ImagenBotonBack;

     /// <summary>
     /// Press flags are set in Update when a touch begins on the matching image and cleared when
     /// the press is committed. They carry a press across the frames between touch-down and the
     /// frame with no touches.
     /// </summary>
     bool BotonControlBotonesPulsado;
     bool BotonControlVolanteJoystickPulsado;
     bool BotonControlAcelerometroPulsado;
     bool BotonBackPulsado;
    
    /// <summary>
    /// Marker images drawn over the button of the active mode. MostrarSimboloBotonesActivos toggles
    /// their enabled flags from the "Control" preference.
    /// </summary>
    public GUITexture ImagenSimboloActivoButtons;
    public GUITexture ImagenSimboloActivoJoystick;
    public GUITexture ImagenSimboloActivoAcelerometer;
    
    /// <summary>
    /// Object whose GUITexture is stretched into the background behind the buttons.
    /// </summary>
    public GameObject Fondo;
    
     /// <summary>
     /// Filled from this GameObject's AudioSource in Awake. Its clip is replayed on every committed
     /// press.
     /// </summary>
     AudioSource EfectoSonidoBoton;

     /// <summary>
     /// Sensitivity between 0 and maxSliderValue. Start loads it, and OnGUI edits and saves it.
     /// </summary>
     float sliderValue;
     float maxSliderValue = 1.0f;
     /// <summary>
     /// The slider rectangle in GUI pixels is computed once by EstablecerParametrosOnGUI during
     /// Awake, so it reflects the screen size at that moment.
     /// </summary>
     float AnchoSlider;
     float AltoSlider;
     float PosXSlider;
     float PosYSlider;
    /// <summary>
    /// Assigned to GUI.skin in OnGUI. EstablecerParametrosOnGUI changes its label and slider styles
    /// on the skin object itself, not on a copy.
    /// </summary>
    public GUISkin MiSkin;
	
    
    /// <summary>
    /// Layout runs here so every rectangle exists before the first Update or OnGUI. The marker
    /// refresh only toggles enabled flags, so running it before SituarSimbolosActivos positions the
    /// markers does no harm.
    /// </summary>
    public virtual void Awake()
    {
        MostrarSimboloBotonesActivos();
        SituarBotones();
        SituarSimbolosActivos();
        EstablecerParametrosOnGUI();
        // Must be set before Update commits a press, because every release branch calls
        // PlayOneShot on it.
        EfectoSonidoBoton =(AudioSource) GetComponent(typeof(AudioSource));
    }
  
      public virtual void Start()
    {

        // Falls back to 0.5, the middle of the 0 to 1 slider range, when no sensitivity has been
        // saved yet.
        sliderValue = PlayerPrefs.GetFloat("SensibilidadControles", 0.5f);
    }
    
     /// <summary>
     /// Press handling has two phases: a touch that begins over a button only marks it, and the
     /// action runs on a frame with zero touches. So the release position is never checked, and a
     /// press commits only once every finger is up, not when its own finger lifts.
     /// </summary>
     public virtual void Update()
    {
        
         // Every touch is scanned, so with several fingers more than one button flag can be set in
         // the same frame.
         for (int i = 0; i < Input.touchCount; i++)
        {
         
         if (Input.GetTouch(i).phase == TouchPhase.Began)
            {
                     
                // HitTest compares the touch position in screen pixels with the image's on-screen
                // rectangle. The else-if chain lets one touch mark at most one button, tested in
                // the order Botones, VolanteJoystick, Acelerometro, Back.
                if (ImagenBotonControlBotones.HitTest(Input.GetTouch(i).position))
                {
                    // Alpha 0.5 is the pressed look; the commit branches below restore the 0.7 set
                    // by SituarBotones.
                    Color ColorBotonControlBotones = ImagenBotonControlBotones.color;
                    ColorBotonControlBotones.a = 0.5f;
                    ImagenBotonControlBotones.color = ColorBotonControlBotones;
                                               
                    BotonControlBotonesPulsado = true;
                }

                   else
                   if (ImagenBotonControlVolanteJoystick.HitTest(Input.GetTouch(i).position))
                {
                    Color ColorBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.color;
                    ColorBotonControlVolanteJoystick.a = 0.5f;
                    ImagenBotonControlVolanteJoystick.color = ColorBotonControlVolanteJoystick;
                      
                    BotonControlVolanteJoystickPulsado = true;
                }
                
                      else
                   if (ImagenBotonControlAcelerometro.HitTest(Input.GetTouch(i).position))
                {
                    Color ColorBotonControlAcelerometro = ImagenBotonControlAcelerometro.color;
                    ColorBotonControlAcelerometro.a = 0.5f;
                    ImagenBotonControlAcelerometro.color = ColorBotonControlAcelerometro;
                                      
                    BotonControlAcelerometroPulsado = true;
                }
                
                      else
                
                    if (ImagenBotonBack.HitTest(Input.GetTouch(i).position))
                {
                    Color ColorBotonBack = ImagenBotonBack.color;
                    ColorBotonBack.a = 0.5f;
                    ImagenBotonBack.color = ColorBotonBack;
                    
                 BotonBackPulsado = true;
                }
                
            }
            }
            
            
              // Only the first set flag in this chain is handled per frame. If two buttons were
              // marked, the other stays set and runs on the next frame with no touches, so its
              // mode is written last and is the one kept.
              if ((Input.touchCount == 0) && (BotonControlBotonesPulsado))
        {
              EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1 );
                
                BotonControlBotonesPulsado = false;
            
            Color ColorSoltarBotonControlBotones = ImagenBotonControlBotones.color;
            ColorSoltarBotonControlBotones.a = 0.7f;
            ImagenBotonControlBotones.color = ColorSoltarBotonControlBotones;
           
                       // Persists the chosen mode. The string must match one of the three values
                       // tested in MostrarSimboloBotonesActivos, or the markers will not change.
                       PlayerPrefs.SetString("Control", "Botones");
                
            // Re-reads the preference just written, so the marker moves to this button at once.
            MostrarSimboloBotonesActivos();
        }
      
                else
        
      if ((Input.touchCount == 0) && (BotonControlVolanteJoystickPulsado))
        {
              EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1 );
                
                BotonControlVolanteJoystickPulsado = false;
           
            Color ColorSoltarBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.color;
            ColorSoltarBotonControlVolanteJoystick.a = 0.7f;
            ImagenBotonControlVolanteJoystick.color = ColorSoltarBotonControlVolanteJoystick;

                      PlayerPrefs.SetString("Control", "Volante");
                
            MostrarSimboloBotonesActivos();
        }
            
                                      else
            
             if ((Input.touchCount == 0) && (BotonControlAcelerometroPulsado))
        {
              EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
                
                BotonControlAcelerometroPulsado = false;
            
            Color ColorSoltarBotonControlAcelerometro = ImagenBotonControlAcelerometro.color;
            ColorSoltarBotonControlAcelerometro.a = 0.7f;
            ImagenBotonControlAcelerometro.color = ColorSoltarBotonControlAcelerometro;
           
                       PlayerPrefs.SetString("Control", "Acelerometro");
                
            MostrarSimboloBotonesActivos();
        }
        
                     else
        
           if ((Input.touchCount == 0) && (BotonBackPulsado))
        {
              // The back branch stores nothing itself: OnGUI has already saved the sensitivity,
              // and earlier presses saved the mode.
              EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1 );
              
            Color ColorSoltarBotonBack = ImagenBotonBack.color;
            ColorSoltarBotonBack.a = 0.7f;
            ImagenBotonBack.color = ColorSoltarBotonBack;
            
                // LoadLevel switches to the scene named MENU_PRINCIPAL, which has to be listed in
                // the build settings for the name to resolve.
                Application.LoadLevel("MENU_PRINCIPAL");
        }
    }
    
    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event, so the slider is drawn and
    /// its value saved on each call.
    /// </summary>
    public virtual void OnGUI()
    {
           // GUILayout areas measure from the top-left of the screen, unlike the bottom-left
           // origin of the GUITexture pixel insets. The area is 5% wider than AnchoSlider: 853.3 ×
           // 1.05 ≈ 896 px on a 1280-wide screen.
           GUILayout.BeginArea(new Rect( PosXSlider,PosYSlider,AnchoSlider*1.05f,AltoSlider));
      
        GUILayout.BeginHorizontal();
	// The skin is assigned after the area and horizontal group begin but before the slider and
	// label, so both of those draw with MiSkin's styles.
	GUI.skin = MiSkin;
        
     // HorizontalSlider returns the dragged value clamped between 0 and maxSliderValue.
     sliderValue = GUILayout.HorizontalSlider(sliderValue, 0, maxSliderValue);
                // Saving on every call keeps the stored sensitivity in step with the slider,
                // however the scene is left afterwards.
                PlayerPrefs.SetFloat("SensibilidadControles", sliderValue);
        
        GUILayout.EndHorizontal();
        
       GUILayout.EndArea();
     
        // The label shares the slider's x and width and sits at 0.8 of its y, which is higher up
        // in GUI coordinates: 378.9 × 0.8 ≈ 303 px on a 720-high screen.
        GUI.Label(new Rect(PosXSlider,PosYSlider*0.8f, AnchoSlider,AltoSlider), "-   ADJUST SENSIBILITY   +");
    }
  
   /// <summary>
   /// Derives the slider and label geometry from the current screen size, and scales the skin's
   /// font and slider parts to Screen.width/40 so they grow with resolution.
   /// </summary>
   public virtual void EstablecerParametrosOnGUI()
    {
        
        MiSkin.label.alignment = TextAnchor.MiddleCenter;
        MiSkin.label.normal.textColor = Color.white;
    
                            // Integer division: 1280/40 gives 32, so the font size, bar height and
                            // thumb size are all 32 px on a 1280-wide screen.
                            MiSkin.label.fontSize = Screen.width/40;
                
                    // Example at 1280×720: width 853.3, height 720/8 = 90 by integer division, x =
                    // 640 − 426.7 = 213.3 (centred), and y = 720/1.9 ≈ 378.9.
                    AnchoSlider = Screen.width /1.5f ;
                    AltoSlider = Screen.height/8 ; 
        
                     PosXSlider = Screen.width/2 - AnchoSlider/2;
                    PosYSlider = Screen.height/1.9f ;
        
         MiSkin.horizontalSlider.fixedHeight = Screen.width/40;
        MiSkin.horizontalSliderThumb.fixedHeight = Screen.width/40;
         MiSkin.horizontalSliderThumb.fixedWidth  = Screen.width/40;
    }
    
       /// <summary>
       /// Sets each button's alpha to 0.7, then places each GUITexture purely by pixelInset: the
       /// transform at the origin, localScale zero, and z chosen for draw order. The three mode
       /// buttons are squares of Screen.width/6 on one row at Screen.height/1.8. The back button is
       /// a wide strip centred lower down, and the background spans the full width.
       /// </summary>
       public virtual void SituarBotones()
    {
        
        float ALPHA70 = 0.7f;
     
            Color ColorBotonControlBotones = ImagenBotonControlBotones.color;
            ColorBotonControlBotones.a = ALPHA70;
            ImagenBotonControlBotones.color = ColorBotonControlBotones;

            Color ColorBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.color;
            ColorBotonControlVolanteJoystick.a = ALPHA70;
            ImagenBotonControlVolanteJoystick.color = ColorBotonControlVolanteJoystick;

            Color ColorBotonControlAcelerometro = ImagenBotonControlAcelerometro.color;
            ColorBotonControlAcelerometro.a = ALPHA70;
            ImagenBotonControlAcelerometro.color = ColorBotonControlAcelerometro;
            
            Color ColorBotonBack = ImagenBotonBack.color;
            ColorBotonBack.a = ALPHA70;
            ImagenBotonBack.color = ColorBotonBack;
                
                 Color ColorBotonControlVolanteJoystick2 = ImagenBotonControlVolanteJoystick.color;
                 ColorBotonControlVolanteJoystick2.a = ALPHA70;
                 ImagenBotonControlVolanteJoystick.color = ColorBotonControlVolanteJoystick2;
        
        
        ImagenBotonControlBotones.transform.position = Vector3.zero ; 
        
        // GUITextures with a higher z are drawn over lower ones. Background −1, buttons 1 and
        // markers 2 keep the markers on top of the buttons.
        int Z = 1;

          Vector3 PosicionBotonControlBotones = ImagenBotonControlBotones.transform.position;
       
        PosicionBotonControlBotones.z = Z;
        ImagenBotonControlBotones.transform.position = PosicionBotonControlBotones;
        
        // With zero scale, a GUITexture's size comes only from pixelInset, so the inset is the
        // button's exact pixel rectangle.
        ImagenBotonControlBotones.transform.localScale = Vector3.zero;
            
        // Integer division gives 1280/6 = 213 px wide.
        int XBotonControlBotones =    Screen.width/6;
        
        Rect InsetBotonControlBotones = ImagenBotonControlBotones.guiTexture.pixelInset;
        InsetBotonControlBotones.width =     XBotonControlBotones;
        ImagenBotonControlBotones.guiTexture.pixelInset = InsetBotonControlBotones;
        
        // The height is read back from the width just stored, which makes the button square: 213 ×
        // 213 at 1280 wide.
        float  YBotonControlBotones =        ImagenBotonControlBotones.guiTexture.pixelInset.width;
        
       InsetBotonControlBotones = ImagenBotonControlBotones.guiTexture.pixelInset;
       InsetBotonControlBotones.height =   YBotonControlBotones;
       ImagenBotonControlBotones.guiTexture.pixelInset = InsetBotonControlBotones;
         
         // At 1280×720, x = 1280/12 = 106 and y = 720/1.8 = 400, both measured from the
         // bottom-left of the screen.
         int DespXBotonesControlBotones =    Screen.width/12;
        
       InsetBotonControlBotones = ImagenBotonControlBotones.guiTexture.pixelInset;
       InsetBotonControlBotones.x =     DespXBotonesControlBotones;
       ImagenBotonControlBotones.guiTexture.pixelInset = InsetBotonControlBotones;
       
        float  DespYBotonControlBotones  =      Screen.height/1.8f;
        
        InsetBotonControlBotones = ImagenBotonControlBotones.guiTexture.pixelInset;
        InsetBotonControlBotones.y =    DespYBotonControlBotones;
        ImagenBotonControlBotones.guiTexture.pixelInset = InsetBotonControlBotones;
        
        
           ImagenBotonControlVolanteJoystick.transform.position = Vector3.zero ; 
        
        int Z2 = 1;

          Vector3 PosicionBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.transform.position;
       
        PosicionBotonControlVolanteJoystick.z = Z2;
        ImagenBotonControlVolanteJoystick.transform.position = PosicionBotonControlVolanteJoystick;
        
        ImagenBotonControlVolanteJoystick.transform.localScale = Vector3.zero;
            
        int XBotonControlVolanteJoystick =    Screen.width/6; //PIXELES
        
        Rect InsetBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.guiTexture.pixelInset;
        InsetBotonControlVolanteJoystick.width =    XBotonControlVolanteJoystick;
        ImagenBotonControlVolanteJoystick.guiTexture.pixelInset = InsetBotonControlVolanteJoystick;
        
        float  YBotonControlVolanteJoystick =        ImagenBotonControlVolanteJoystick.guiTexture.pixelInset.width;
        
       InsetBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.guiTexture.pixelInset;
       InsetBotonControlVolanteJoystick.height =   YBotonControlVolanteJoystick;
       ImagenBotonControlVolanteJoystick.guiTexture.pixelInset = InsetBotonControlVolanteJoystick;
         
         // The joystick and accelerometer buttons use the same size and row and differ only in x.
         // At 1280 wide, x is about 544.7 and 977.1, so the right-hand button ends near 1190 px,
         // inside the screen.
         float DespXBotonesControlVolanteJoystick =    Screen.width/2.35f;
        
       InsetBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.guiTexture.pixelInset;
       InsetBotonControlVolanteJoystick.x =     DespXBotonesControlVolanteJoystick;
       ImagenBotonControlVolanteJoystick.guiTexture.pixelInset = InsetBotonControlVolanteJoystick;
       
        float  DespYBotonControlVolanteJoystick  =      Screen.height/1.8f;
        
        InsetBotonControlVolanteJoystick = ImagenBotonControlVolanteJoystick.guiTexture.pixelInset;
        InsetBotonControlVolanteJoystick.y =    DespYBotonControlVolanteJoystick;
        ImagenBotonControlVolanteJoystick.guiTexture.pixelInset = InsetBotonControlVolanteJoystick;
        
        
      ImagenBotonControlAcelerometro.transform.position = Vector3.zero ; 
        
        int Z3 = 1;

          Vector3 PosicionBotonControlAcelerometro = ImagenBotonControlAcelerometro.transform.position;
       
        PosicionBotonControlAcelerometro.z = Z3;
        ImagenBotonControlAcelerometro.transform.position = PosicionBotonControlAcelerometro;
        
        ImagenBotonControlAcelerometro.transform.localScale = Vector3.zero;
            
        int XBotonControlAcelerometro =    Screen.width/6; //PIXELES
        
        Rect InsetBotonControlAcelerometro = ImagenBotonControlAcelerometro.guiTexture.pixelInset;
        InsetBotonControlAcelerometro.width =    XBotonControlAcelerometro;
        ImagenBotonControlAcelerometro.guiTexture.pixelInset = InsetBotonControlAcelerometro;
        
        float  YBotonControlAcelerometro =        ImagenBotonControlAcelerometro.guiTexture.pixelInset.width;
        
       InsetBotonControlAcelerometro = ImagenBotonControlAcelerometro.guiTexture.pixelInset;
       InsetBotonControlAcelerometro.height =   YBotonControlAcelerometro;
       ImagenBotonControlAcelerometro.guiTexture.pixelInset = InsetBotonControlAcelerometro;
         
         float DespXBotonesControlAcelerometro =    Screen.width/1.31f;
        
       InsetBotonControlAcelerometro = ImagenBotonControlAcelerometro.guiTexture.pixelInset;
       InsetBotonControlAcelerometro.x =     DespXBotonesControlAcelerometro;
       ImagenBotonControlAcelerometro.guiTexture.pixelInset = InsetBotonControlAcelerometro;
       
        float  DespYBotonControlAcelerometro  =      Screen.height/1.8f;
        
        InsetBotonControlAcelerometro = ImagenBotonControlAcelerometro.guiTexture.pixelInset;
        InsetBotonControlAcelerometro.y =    DespYBotonControlAcelerometro;
        ImagenBotonControlAcelerometro.guiTexture.pixelInset = InsetBotonControlAcelerometro;
        
        
        ImagenBotonBack.transform.position = Vector3.zero ; 
        
        int Z9 = 1;

          Vector3 PosicionBotonBack = ImagenBotonBack.transform.position;
       
        PosicionBotonBack.z = Z9;
        ImagenBotonBack.transform.position = PosicionBotonBack;
        
        ImagenBotonBack.transform.localScale = Vector3.zero;
            
        // The back button is 1280/2.2 ≈ 581.8 wide. Its height below is one eighth of that width,
        // about 72.7.
        float XBotonBack =    Screen.width/2.2f;
        
        Rect InsetBotonBack = ImagenBotonBack.guiTexture.pixelInset;
        InsetBotonBack.width =    XBotonBack;
        ImagenBotonBack.guiTexture.pixelInset = InsetBotonBack;
        
        float  YBotonBack =        ImagenBotonBack.guiTexture.pixelInset.width/8;
        
       InsetBotonBack = ImagenBotonBack.guiTexture.pixelInset;
       InsetBotonBack.height =   YBotonBack;
       ImagenBotonBack.guiTexture.pixelInset = InsetBotonBack;
         
         // Centring reads the width stored just above, so this step has to come after it: x = 640
         // − 290.9 ≈ 349.1.
         float  DespXBotonBack =   Screen.width/2  -      ImagenBotonBack.guiTexture.pixelInset.width/2;
        
       InsetBotonBack = ImagenBotonBack.guiTexture.pixelInset;
       InsetBotonBack.x =     DespXBotonBack;
       ImagenBotonBack.guiTexture.pixelInset = InsetBotonBack;
       
        // y = 720/4.3 ≈ 167.4, below the mode buttons' row at 400.
        float  DespYBotonBack  =      Screen.height/4.3f;
        
        InsetBotonBack = ImagenBotonBack.guiTexture.pixelInset;
        InsetBotonBack.y =    DespYBotonBack;
        ImagenBotonBack.guiTexture.pixelInset = InsetBotonBack;
        
        
        //SITUAR FONDO
        GUITexture MiFondo = (GUITexture)Fondo.GetComponent(typeof(GUITexture));
        
        // Fondo has to carry a GUITexture component, because the lines below use this result
        // directly.
        MiFondo.transform.position = Vector3.zero; 
        
        // Negating the buttons' z puts the background at −1, behind both buttons and markers.
        int ZFondo = -Z9;

        Vector3 PosicionFondo = MiFondo.transform.position;
        PosicionFondo.z = ZFondo;
        MiFondo.transform.position = PosicionFondo;
        
        MiFondo.transform.localScale = Vector3.zero;
        
              int XFondo = Screen.width;
     Rect InsetFondo = MiFondo.guiTexture.pixelInset;
     InsetFondo.width = XFondo;
     MiFondo.guiTexture.pixelInset = InsetFondo;
       
       // At 720 high, the height is 720/1.2 = 600 and the start is y = 720/6 = 120 by integer
       // division. The background therefore ends at the top edge (120 + 600 = 720) and leaves the
       // bottom band uncovered.
       float YFondo=   Screen.height/1.2f;
           
       InsetFondo = MiFondo.guiTexture.pixelInset;
       InsetFondo.height = YFondo;
       MiFondo.guiTexture.pixelInset = InsetFondo;
       
          int DespXBotonesFondo = 0; 
        
       InsetFondo = MiFondo.guiTexture.pixelInset;
       InsetFondo.x =     DespXBotonesFondo;
       MiFondo.guiTexture.pixelInset = InsetFondo;
       
       float DespYBotonFondo =  Screen.height/6;
       
        InsetFondo = MiFondo.guiTexture.pixelInset;
        InsetFondo.y =    DespYBotonFondo;
        MiFondo.guiTexture.pixelInset = InsetFondo;
    }
    
    
       /// <summary>
       /// Sizes the three mode markers as squares of Screen.width/14 on one row. The joystick and
       /// accelerometer markers take their x from the Buttons marker's inset, so Buttons has to be
       /// positioned first.
       /// </summary>
       public virtual void SituarSimbolosActivos()
    {
       // Used only for the markers' y: 720/6.5 ≈ 110.8, times 3.5 ≈ 387.7. That sits just below
       // the buttons' bottom edge at 400, so each marker overlaps the lower part of its button.
       float AltoImagenSimbolos =  Screen.height/6.5f;  
        
            float AnchoImagenSimbolos =  Screen.width/14;
                // The height copies the width (1280/14 = 91 by integer division), so each marker
                // is a 91 px square and the height-based value above is not used for size.
                float AltoImagenSimbolos2 =    AnchoImagenSimbolos; 
            
        // SIMBOLOS ACTIVOS
            
        ImagenSimboloActivoButtons.transform.position = Vector3.zero;
            // z 2 draws the markers above the buttons at z 1.
            int ZSimbolosActivos = 2;
            
             Vector3 PosicionSimboloActivoButtons = ImagenSimboloActivoButtons.transform.position;
             PosicionSimboloActivoButtons.z = ZSimbolosActivos;
             ImagenSimboloActivoButtons.transform.position = PosicionSimboloActivoButtons;
            
            ImagenSimboloActivoButtons.transform.localScale = Vector3.zero;
     
            float XImgSimboloActivoButtons = AnchoImagenSimbolos;
        
            Rect InsetSimboloActivoButtons = ImagenSimboloActivoButtons.guiTexture.pixelInset;
            InsetSimboloActivoButtons.width = XImgSimboloActivoButtons;
            ImagenSimboloActivoButtons.guiTexture.pixelInset = InsetSimboloActivoButtons;
        
             float YImgSimboloActivoButtons = AltoImagenSimbolos2;
        
             InsetSimboloActivoButtons = ImagenSimboloActivoButtons.guiTexture.pixelInset;
             InsetSimboloActivoButtons.height = YImgSimboloActivoButtons;
             ImagenSimboloActivoButtons.guiTexture.pixelInset = InsetSimboloActivoButtons;
        
              // At 1280 wide, x = 1280/5 = 256; the other two markers multiply this value.
              int DespXImgSimboloActivoButtons = Screen.width/5;
        
            InsetSimboloActivoButtons = ImagenSimboloActivoButtons.guiTexture.pixelInset;
            InsetSimboloActivoButtons.x = DespXImgSimboloActivoButtons;   ////POSICION
            ImagenSimboloActivoButtons.guiTexture.pixelInset = InsetSimboloActivoButtons;
            
              float DespYImgSimboloActivoButtons = AltoImagenSimbolos * 3.5f;
        
            InsetSimboloActivoButtons = ImagenSimboloActivoButtons.guiTexture.pixelInset;
            InsetSimboloActivoButtons.y = DespYImgSimboloActivoButtons;
            ImagenSimboloActivoButtons.guiTexture.pixelInset = InsetSimboloActivoButtons;
            
            
        ImagenSimboloActivoJoystick.transform.position = Vector3.zero;
            int ZSimbolosActivos2 = 2;
            
             Vector3 PosicionSimboloActivoJoystick = ImagenSimboloActivoJoystick.transform.position;
             PosicionSimboloActivoJoystick.z = ZSimbolosActivos2;
             ImagenSimboloActivoJoystick.transform.position = PosicionSimboloActivoJoystick;
            
            ImagenSimboloActivoJoystick.transform.localScale = Vector3.zero;
     
            float XImgSimboloActivoJoystick = AnchoImagenSimbolos;
        
            Rect InsetSimboloActivoJoystick = ImagenSimboloActivoJoystick.guiTexture.pixelInset;
            InsetSimboloActivoJoystick.width = XImgSimboloActivoJoystick;
            ImagenSimboloActivoJoystick.guiTexture.pixelInset = InsetSimboloActivoJoystick;
        
             float YImgSimboloActivoJoystick = AltoImagenSimbolos2;
        
             InsetSimboloActivoJoystick = ImagenSimboloActivoJoystick.guiTexture.pixelInset;
             InsetSimboloActivoJoystick.height = YImgSimboloActivoJoystick;
             ImagenSimboloActivoJoystick.guiTexture.pixelInset = InsetSimboloActivoJoystick;
        
               // 256 × 2.5 = 640, which falls inside the joystick button's span of about 544.7 to
               // 757.7.
               float DespXImgSimboloActivoJoystick = ImagenSimboloActivoButtons.guiTexture.pixelInset.x * 2.5f;
        
            InsetSimboloActivoJoystick = ImagenSimboloActivoJoystick.guiTexture.pixelInset;
            InsetSimboloActivoJoystick.x = DespXImgSimboloActivoJoystick;   ////POSICION
            ImagenSimboloActivoJoystick.guiTexture.pixelInset = InsetSimboloActivoJoystick;
            
              float DespYImgSimboloActivoJoystick = AltoImagenSimbolos * 3.5f;
        
            InsetSimboloActivoJoystick = ImagenSimboloActivoJoystick.guiTexture.pixelInset;
            InsetSimboloActivoJoystick.y = DespYImgSimboloActivoJoystick;
            ImagenSimboloActivoJoystick.guiTexture.pixelInset = InsetSimboloActivoJoystick;
            
            
        ImagenSimboloActivoAcelerometer.transform.position = Vector3.zero;
            int ZSimbolosActivos3 = 2;
            
             Vector3 PosicionSimboloActivoAcelerometer = ImagenSimboloActivoAcelerometer.transform.position;
             PosicionSimboloActivoAcelerometer.z = ZSimbolosActivos3;
             ImagenSimboloActivoAcelerometer.transform.position = PosicionSimboloActivoAcelerometer;
            
            ImagenSimboloActivoAcelerometer.transform.localScale = Vector3.zero;
     
            float XImgSimboloActivoAcelerometer = AnchoImagenSimbolos;
        
            Rect InsetSimboloActivoAcelerometer = ImagenSimboloActivoAcelerometer.guiTexture.pixelInset;
            InsetSimboloActivoAcelerometer.width = XImgSimboloActivoAcelerometer;
            ImagenSimboloActivoAcelerometer.guiTexture.pixelInset = InsetSimboloActivoAcelerometer;
        
             float YImgSimboloActivoAcelerometer = AltoImagenSimbolos2;
        
             InsetSimboloActivoAcelerometer = ImagenSimboloActivoAcelerometer.guiTexture.pixelInset;
             InsetSimboloActivoAcelerometer.height = YImgSimboloActivoAcelerometer;
             ImagenSimboloActivoAcelerometer.guiTexture.pixelInset = InsetSimboloActivoAcelerometer;
        
               // 256 × 4 = 1024, which falls inside the accelerometer button's span of about 977.1
               // to 1190.
               float DespXImgSimboloActivoAcelerometer = ImagenSimboloActivoButtons.guiTexture.pixelInset.x * 4;
        
            InsetSimboloActivoAcelerometer = ImagenSimboloActivoAcelerometer.guiTexture.pixelInset;
            InsetSimboloActivoAcelerometer.x = DespXImgSimboloActivoAcelerometer;   ////POSICION
            ImagenSimboloActivoAcelerometer.guiTexture.pixelInset = InsetSimboloActivoAcelerometer;
            
              float DespYImgSimboloActivoAcelerometer = AltoImagenSimbolos * 3.5f;
        
            InsetSimboloActivoAcelerometer = ImagenSimboloActivoAcelerometer.guiTexture.pixelInset;
            InsetSimboloActivoAcelerometer.y = DespYImgSimboloActivoAcelerometer;
            ImagenSimboloActivoAcelerometer.guiTexture.pixelInset = InsetSimboloActivoAcelerometer;
    }
    
    
     /// <summary>
     /// Enables the marker matching the stored control mode. It reads "Control" with "Botones" as
     /// the default, so a first run marks the buttons mode.
     /// </summary>
     public virtual void MostrarSimboloBotonesActivos()
    {
        // If the stored string is none of the three values, no branch runs and the markers keep
        // their current enabled state.
        if (PlayerPrefs.GetString("Control","Botones") == "Botones")
        {
            ImagenSimboloActivoButtons.enabled = true;
            ImagenSimboloActivoJoystick.enabled = false;
            ImagenSimboloActivoAcelerometer.enabled = false;
        
        }
        
        else if(PlayerPrefs.GetString("Control","Botones") == "Volante")
        {
            ImagenSimboloActivoButtons.enabled = false;
            ImagenSimboloActivoJoystick.enabled = true;
            ImagenSimboloActivoAcelerometer.enabled = false;
        }
        else if(PlayerPrefs.GetString("Control","Botones") == "Acelerometro")
        {
            ImagenSimboloActivoButtons.enabled = false;
            ImagenSimboloActivoJoystick.enabled = false;
            ImagenSimboloActivoAcelerometer.enabled = true;
        }
    }
}
