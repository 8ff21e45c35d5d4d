/*
 * Drives an AI truck along a chain of Waypoint objects using four WheelColliders. Update computes
 * steering and throttle into inputSteer and inputTorque, and FixedUpdate applies them to the
 * wheels, so decisions and physics are linked only through those two fields. Driving starts only
 * once GestionarSalida reports that leaving is allowed. If the truck stays nearly stopped for long
 * enough, it reverses briefly to free itself. When a Shadow is assigned, a wheel ground check also
 * toggles the shadow and a downward push while airborne.
 */
using System;   
using UnityEngine;

[Serializable]
public class ControlTruckIA : MonoBehaviour
{
    
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider BackLeftWheel;
    public WheelCollider BackRightWheel;

    private WheelHit GroundHitRuedaDelanteraDerecha;
    private WheelHit GroundHitRuedaDelanteraIzquierda;
    private WheelHit GroundHitRuedaTraseraDerecha;
    private WheelHit GroundHitRuedaTraseraIzquierda;

    /// <summary>
    /// Drag is speed divided by this value. For example, a speed of 50 with a divisor of 100 gives
    /// a drag of 0.5. A divisor of zero makes the drag infinite, or NaN when the truck is at rest.
    /// </summary>
    public float DivisorDrag;
    public float EngineTorque;
    public float GiroMaximo;

    private float inputSteer;
    private float inputTorque;

    private float EngineTorqueInicial;
    /// <summary>
    /// Adds up the seconds spent below speed 1. It is reset only after an unstick manoeuvre, so
    /// short stops separated by movement still add to the total.
    /// </summary>
    private float TiempoParado;
    private float TiempoDesatascar;

    private GameObject ObjetoWayPoint;
    public Waypoint ActiveWaypoint;
    /// <summary>
    /// Inside 40 units the truck moves on to the next waypoint. Inside 100 units throttle drops to
    /// half.
    /// </summary>
    private float DistanciaMinimaPunto = 40;
    private float DistanciaFrenado = 100;

    public string WaypointString;

    public GameObject Shadow;
    
    public bool PerseguirPlayer;
    private GameObject PuntoPerseguirPlayer;

    /// <summary>
    /// Set by ManejadorShadowIA only when no wheel touches the ground.
    /// </summary>
    private bool AplicamosFuerzaAuxiliar;

    private GestionarSalida ScriptGestionarSalida;

    public virtual void Awake()
    {

        // Awake needs an object named WaypointString that has a Waypoint component, and an object
        // named "GameLogic" that has a GestionarSalida component.
        this.ObjetoWayPoint = GameObject.Find(this.WaypointString);
        this.ActiveWaypoint = ((Waypoint) this.ObjetoWayPoint.GetComponent("Waypoint"));
        this.ScriptGestionarSalida = ((GestionarSalida) GameObject.Find("GameLogic").GetComponent(typeof(GestionarSalida)));
    }

	
    public virtual void Start()
    {
        this.EngineTorqueInicial = this.EngineTorque;
        
        // Lowers the center of mass 3.4 below where the body puts it, which makes the truck harder
        // to roll.
        Vector3 centroMasa = base.rigidbody.centerOfMass;
        centroMasa.y = centroMasa.y - 3.4f;
        base.rigidbody.centerOfMass = centroMasa;
        base.audio.Play();
    }
    
    public virtual void FixedUpdate()
    {
        // VelocityChange takes 1 unit/s off the vertical speed on every physics step while
        // airborne, on top of gravity. At 50 steps per second that adds up to 50 units/s each
        // second.
        if(this.AplicamosFuerzaAuxiliar)
            base.rigidbody.AddForce(-Vector3.up * 1f, ForceMode.VelocityChange);
        
        this.FrontLeftWheel.motorTorque = this.EngineTorque * this.inputTorque;
        this.FrontRightWheel.motorTorque = this.EngineTorque * this.inputTorque;
        this.BackLeftWheel.motorTorque = this.EngineTorque * this.inputTorque;
        this.BackRightWheel.motorTorque = this.EngineTorque * this.inputTorque;
        
        // Steering depends on speed. Below 100 it uses GiroMaximo per unit of input, from 100 up
        // to 160 it uses 6, and at 160 or more it uses 4. For example, an input of 0.5 at speed
        // 120 gives a 3 degree angle.
        if (base.rigidbody.velocity.magnitude < 100)
        {
            this.FrontLeftWheel.steerAngle = this.GiroMaximo * this.inputSteer;
            this.FrontRightWheel.steerAngle = this.GiroMaximo * this.inputSteer;
        }
        
        else if(base.rigidbody.velocity.magnitude >= 160)
        {
            this.FrontLeftWheel.steerAngle = 4 * this.inputSteer;
            this.FrontRightWheel.steerAngle = 4 * this.inputSteer;
        }
        
        else if(base.rigidbody.velocity.magnitude < 160 && base.rigidbody.velocity.magnitude >= 100)
        {
            this.FrontLeftWheel.steerAngle = 6 * this.inputSteer;
            this.FrontRightWheel.steerAngle = 6 * this.inputSteer;
        }
        
        if(this.Shadow)
            this.ManejadorShadowIA();
    }

    public virtual void Update()
    {

        base.rigidbody.drag = base.rigidbody.velocity.magnitude / this.DivisorDrag;
        
        if(this.ScriptGestionarSalida.GetSalidaPermitida())
            this.NavigateTowardsWaypoint();

        // Pitch follows the front-right wheel rpm, clamped to the range 1 to 2. An rpm of 750
        // gives 1.5, and anything under 500 rpm stays at 1.
        base.audio.pitch = Mathf.Abs(this.FrontRightWheel.rpm / 500);
        base.audio.pitch = Mathf.Clamp(base.audio.pitch, 1f, 2f);
    }
    
    public virtual void NavigateTowardsWaypoint()
    {
        // The waypoint is moved to the truck's own height so the relative vector lies in the
        // horizontal plane. A negative z means the waypoint is behind the truck.
        Vector3 posicionRelativa = base.transform.InverseTransformPoint(new Vector3(this.ActiveWaypoint.transform.position.x, base.transform.position.y, this.ActiveWaypoint.transform.position.z));
        
        if(Mathf.Abs(base.rigidbody.velocity.magnitude) < 1)
            this.TiempoParado += Time.deltaTime;
        
        // Once the total passes 2 seconds, unsticking takes over every frame until
        // DesatascarVehiculo resets the timers.
        if (TiempoParado > 2)
            this.DesatascarVehiculo();
        
        
        else
        {
            if (posicionRelativa.z < 0)
            {
                // When the waypoint is behind, the truck turns at twice the normal steering scale
                // under full throttle.
                this.inputSteer = 2;
                this.inputTorque = 1;
            }

            else
            {
                // This gives the sideways share of the direction, between -1 and 1. A waypoint at
                // x=30, z=40 gives 0.6.
                this.inputSteer = posicionRelativa.x / posicionRelativa.magnitude;
                
                if(this.ActiveWaypoint.CalculateDistance(base.transform.position) < this.DistanciaFrenado)
                    this.inputTorque = 0.5f;
                else
                    this.inputTorque = 1;
            }
            
            // CalculateTargetPosition receives the same 40-unit radius that triggered the switch.
            if(this.ActiveWaypoint.CalculateDistance(base.transform.position) < this.DistanciaMinimaPunto)
                this.ActiveWaypoint = this.ActiveWaypoint.CalculateTargetPosition(base.transform.position, this.DistanciaMinimaPunto);
        }
    }

    public virtual void DesatascarVehiculo()
    {
        // The truck reverses with straight wheels for 2 seconds, then both timers reset so normal
        // navigation resumes on the next frame.
        if(TiempoDesatascar < 2)
        {
            this.TiempoDesatascar += Time.deltaTime;
            this.inputTorque = -1;
            this.inputSteer = 0;
            
            if(this.TiempoDesatascar >= 2)
            {
                this.TiempoParado = 0;
                this.TiempoDesatascar = 0;
            }
            
       }
    }
    
    public virtual void ManejadorShadowIA()
    {
        // If all four wheels are off the ground, the shadow is hidden and the push is applied. If
        // only some are off, the shadow is hidden without the push. If all are grounded, the
        // shadow is shown.
        if (!this.FrontRightWheel.GetGroundHit(out this.GroundHitRuedaDelanteraDerecha)
            && !this.FrontLeftWheel.GetGroundHit(out this.GroundHitRuedaDelanteraIzquierda)
            && !this.BackRightWheel.GetGroundHit(out this.GroundHitRuedaTraseraDerecha)
            && !this.BackLeftWheel.GetGroundHit(out this.GroundHitRuedaTraseraIzquierda))
        {
            this.Shadow.SetActive(false);
            
            this.AplicamosFuerzaAuxiliar = true;
        }
        
        else if (!this.FrontRightWheel.GetGroundHit(out this.GroundHitRuedaDelanteraDerecha)
                 || !this.FrontLeftWheel.GetGroundHit(out this.GroundHitRuedaDelanteraIzquierda)
                 || !this.BackRightWheel.GetGroundHit(out this.GroundHitRuedaTraseraDerecha)
                 || !this.BackLeftWheel.GetGroundHit(out this.GroundHitRuedaTraseraIzquierda))
        {
            this.Shadow.SetActive(false);
            
            this.AplicamosFuerzaAuxiliar = false;
        }
        
        else
        {
            this.Shadow.SetActive(true);
            
            this.AplicamosFuerzaAuxiliar = false;
        }
        
    }


    /// <summary>
    /// The integer argument is stored as the float torque that FixedUpdate multiplies by
    /// inputTorque.
    /// </summary>
    public virtual void SetEngineTorque(int eng)
    {
        this.EngineTorque = eng;
    }
}
