/*
 * Drives a four-wheeled vehicle through WheelColliders from arrow keys, on-screen touch buttons or
 * device tilt, and fires level events once the stopped vehicle rests fully on tagged ground.
 * Update calls moveCar and then gethited every frame. moveCar sets motor and brake torque from the
 * forCheck/revCheck flags or the up/down keys, then sets steering by the "Controller" preference,
 * and last applies the held-brake override. The touch handlers and ReverseCar only set the flags
 * and the rev gear that moveCar reads. gethited uses the speed that moveCar stored, keys its
 * actions on the "ParkingPlace" preference, and clears ParkPlace or TakeSnow so a matched event
 * does not repeat.
 */
using UnityEngine;
using UnityEngine.UI;


public class CarDriver : MonoBehaviour
{
    /// <summary>
    /// These four hits are filled by GetGroundHit in gethited through out parameters, and then
    /// their colliders' tags are compared.
    /// </summary>
    WheelHit WheelHitRL;
    WheelHit WheelHitRR;
    WheelHit WheelHitFL;
    WheelHit WheelHitFR;

    /// <summary>
    /// One-shot gates for the two ground-tag events in gethited; Start forces both back to true
    /// whatever the inspector holds.
    /// </summary>
    public bool TakeSnow=true;
    public bool ParkPlace=true;
    /// <summary>
    /// Only the controller 0 steering branch uses this, copying currentsteer into it before
    /// applying it.
    /// </summary>
    private float currentsteer1=0.02f;

    
    /// <summary>
    /// maxTroque is the motor torque on all four wheels and also scales a direct force on the
    /// rigidbody; revMaxTroque is negated for reverse.
    /// </summary>
    public float maxTroque=300;
    public float revMaxTroque=150;
    /// <summary>
    /// Compared against speed in km/h to cut drive, and used as the divisor that normalises
    /// speedFactor.
    /// </summary>
    public int topSpeed=300;
    /// <summary>
    /// Set by the left/right touch handlers and read only when the Controller preference is 2.
    /// </summary>
    public bool leftCheckB;
    public bool rightCheckB;
    /// <summary>
    /// Rigidbody speed in km/h, refreshed in every drive branch; gethited treats its truncated
    /// value 0 as stopped, and it feeds BGSound.
    /// </summary>
    public float speed;

    
    //CAR DRIVE
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    /// <summary>
    /// Read only by the controller 0 steering branch; nothing in this class sets them.
    /// </summary>
    public bool leftCheck;
    public bool rightCheck;
    /// <summary>
    /// Set by touchDownForword according to the gear in rev and cleared by touchUpForword.
    /// </summary>
    private bool forCheck;
    private bool revCheck;
    /// <summary>
    /// Brake torque used when there is no drive input, above topSpeed, or while the wheels still
    /// turn against the requested direction.
    /// </summary>
    public float decellarationSpeed=30f;
    /// <summary>
    /// Signed wheel speed from the rear-left collider, so its sign shows which way the wheels are
    /// rolling; e.g. radius 0.5 and rpm 100 give 6*0.5*100*60/1000 = 18.
    /// </summary>
    public float currentSpeed;  
    /// <summary>
    /// Steer angle in degrees: interpolated for controller 2, derived from tilt for controller 1,
    /// and applied unchanged for controller 0.
    /// </summary>
    public float currentsteer;
    /// <summary>
    /// Applied last in moveCar while brake is held, so it replaces any brake torque set earlier in
    /// the same frame.
    /// </summary>
    public float brakeValue=50f;
    /// <summary>
    /// Lerp endpoints for controller 2 steering: 30 degrees when still, easing to 5 as speedFactor
    /// nears 1.
    /// </summary>
    private float lowspeedSteer=30f;
    private float highspeedsteer=5f;
    public float speedFactor;
    /// <summary>
    /// Degrees of steer per unit of accelerometer x when steering by tilt.
    /// </summary>
    public float tiltangle=50f;
    /// <summary>
    /// Written to the rigidbody's centerOfMass in Start, replacing the value physics would compute.
    /// </summary>
    public Vector3 centerofMass1;

    public Rigidbody rb;
    private int r2;

    public Transform FL;
    public Transform RL;
    public Transform FR;
    public Transform RR;

    // Handles effects
    public RawImage ReverseDot;
    /// <summary>
    /// Gear cycled by ReverseCar through 0, 1, 2, 3 and back to 0. touchDownForword drives forward
    /// at 1, reverses at 3 and stays neutral at any other value.
    /// </summary>
    public int rev;
    /// <summary>
    /// True only while the back/brake button is held.
    /// </summary>
    private bool brake;

   
    // Use this for initialization
    void Start()
    {
        // The centre of mass is set through a fresh GetComponent call before rb is cached; both
        // refer to the same Rigidbody.
        GetComponent<Rigidbody>().centerOfMass = centerofMass1;
        rb = GetComponent<Rigidbody>();
        TakeSnow = true;
        ParkPlace=true;
    }

    // Update is called once per frame
    void Update()
    {
        // moveCar must run first, because gethited reads the speed value it stores this frame.
        moveCar();
        
        gethited();
        
    }
    //Accelarate Car
    public void moveCar()
    {
        // Looked up by name every frame; if no object called "forSound" exists, GetComponent is
        // called on null and throws.
        BGSound bgSound = GameObject.Find("forSound").GetComponent<BGSound>();
        // Only the driven truck reports its speed, or the idle trucks would overwrite it.
        if (GameObject.Find("MainCamera").GetComponent<PlayArea>().UserCar[PlayerPrefs.GetInt("MySnowTruck")] == gameObject)
            bgSound.CurentSpeed = (int)speed;

        // Forward is checked before reverse, so holding both inputs drives forward.
        if (forCheck == true || Input.GetKey("up"))
        {            
            // Unlike the reverse branch, this branch stores a speedFactor, but controller 2
            // steering recomputes it with its own 2.8 factor.
            speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
            speedFactor *= 3.2f;
            // Rounding makes slow creep read as 0, so a vehicle barely rolling backward gets drive
            // torque instead of braking.
            currentSpeed = 6 * RearLeftWheel.radius * RearLeftWheel.rpm * 60 / 1000;
            currentSpeed = Mathf.Round(currentSpeed);
            // Converts m/s to km/h; e.g. 10 m/s gives 36.
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

            // At or below topSpeed the vehicle may be driven; above it the else branch cuts torque
            // and brakes.
            if (speed <= topSpeed)
            {
                // The wheels still roll backward, so the vehicle brakes to a stop before forward
                // torque is applied.
                if (currentSpeed < 0)
                {
                    RearLeftWheel.brakeTorque = decellarationSpeed;
                    RearRightWheel.brakeTorque = decellarationSpeed;
                    FrontLeftWheel.brakeTorque = decellarationSpeed;
                    FrontRightWheel.brakeTorque = decellarationSpeed;
                }
                else
                {
                    // WheelCollider torque values persist between frames, so earlier braking must
                    // be zeroed or it would fight the motor.
                    RearLeftWheel.brakeTorque = 0;
                    RearRightWheel.brakeTorque = 0;
                    FrontLeftWheel.brakeTorque = 0;
                    FrontRightWheel.brakeTorque = 0;
                    RearLeftWheel.motorTorque = maxTroque ;
                    RearRightWheel.motorTorque = maxTroque ;
                    FrontLeftWheel.motorTorque = maxTroque ;
                    FrontRightWheel.motorTorque = maxTroque ;
                    
                    // An extra push along the object's local x axis on top of the wheel torque;
                    // the reverse branch pushes the opposite way with revMaxTroque.
                    rb.AddForce(transform.right * maxTroque); 
                    
                }  
            }
            else
            {
                // Over topSpeed the motor torque is dropped and the brakes applied, so speed falls
                // back under the limit.
                RearLeftWheel.motorTorque = 0;
                RearRightWheel.motorTorque = 0;
                FrontLeftWheel.motorTorque = 0;
                FrontRightWheel.motorTorque = 0;
                RearLeftWheel.brakeTorque = decellarationSpeed;
                RearRightWheel.brakeTorque = decellarationSpeed;
                FrontLeftWheel.brakeTorque = decellarationSpeed;
                FrontRightWheel.brakeTorque = decellarationSpeed;
            }  
        }

        //MoveCARBack
        else if (revCheck == true || Input.GetKey("down"))
        {
            
            // Reverse mirrors the forward branch with opposite signs, except that it leaves
            // speedFactor unchanged.
            currentSpeed = 6 * RearLeftWheel.radius * RearLeftWheel.rpm * 60 / 1000;
            currentSpeed = Mathf.Round(currentSpeed);
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;            
            if (speed <= topSpeed)
            {
                // A positive value means the wheels still roll forward, so the vehicle brakes
                // before reverse torque is applied.
                if (currentSpeed > 0)
                {
                    RearLeftWheel.brakeTorque = decellarationSpeed;
                    RearRightWheel.brakeTorque = decellarationSpeed;
                    FrontLeftWheel.brakeTorque = decellarationSpeed;
                    FrontRightWheel.brakeTorque = decellarationSpeed;
                }
                else
                {
                    RearLeftWheel.brakeTorque = 0;
                    RearRightWheel.brakeTorque = 0;
                    FrontLeftWheel.brakeTorque = 0;
                    FrontRightWheel.brakeTorque = 0;
                    // Negative motor torque turns the wheels backward; the force below pushes
                    // along negative local x.
                    RearLeftWheel.motorTorque = revMaxTroque*-1;
                    RearRightWheel.motorTorque = revMaxTroque*-1;
                    FrontLeftWheel.motorTorque = revMaxTroque*-1;
                    FrontRightWheel.motorTorque = revMaxTroque*-1;
                    rb.AddForce(transform.right * (revMaxTroque * -1));
                }
            }
            else
            {
                RearLeftWheel.motorTorque = 0;
                RearRightWheel.motorTorque = 0;
                FrontLeftWheel.motorTorque = 0;
                FrontRightWheel.motorTorque = 0;
                RearLeftWheel.brakeTorque = decellarationSpeed;
                RearRightWheel.brakeTorque = decellarationSpeed;
                FrontLeftWheel.brakeTorque = decellarationSpeed;
                FrontRightWheel.brakeTorque = decellarationSpeed;
            }
        }
        else
        {
            // With no input, speed is still refreshed for the sound and for gethited, and all four
            // wheels brake at decellarationSpeed until the vehicle stops.
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;     
            RearLeftWheel.motorTorque = 0;
            RearRightWheel.motorTorque = 0;
            FrontLeftWheel.motorTorque = 0;
            FrontRightWheel.motorTorque = 0;
            RearLeftWheel.brakeTorque = decellarationSpeed;
            RearRightWheel.brakeTorque = decellarationSpeed;
            FrontLeftWheel.brakeTorque = decellarationSpeed;
            FrontRightWheel.brakeTorque = decellarationSpeed;
        }


        // PlayerPrefs.GetInt returns 0 for a missing key, so an unset preference selects the
        // controller 0 branch. Values other than 0, 1 and 2 leave the steer angles as the last
        // frame set them.
        int controller = PlayerPrefs.GetInt("Controller");

        if(controller==2)
        {     
        //left , right steering test     
            if (leftCheckB == true || Input.GetKey("left"))
            {
                // Example: 30 m/s with topSpeed 300 gives 0.1*2.8 = 0.28, and Lerp(30, 5, 0.28) =
                // 23 degrees. Lerp clamps t, so speeds above about 107 m/s stay at 5.
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                speedFactor *= 2.8f;
                currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
                // Left is a negative steer angle and right a positive one.
                FrontLeftWheel.steerAngle = currentsteer * -1;
                FrontRightWheel.steerAngle = currentsteer * -1;
               
            }
            else if (rightCheckB == true || Input.GetKey("right"))
            {
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                speedFactor *= 2.8f;
                currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
                FrontLeftWheel.steerAngle = currentsteer*1;
                FrontRightWheel.steerAngle = currentsteer*1;
                
            }
            else
            {
                // With neither direction held, the front wheels snap straight.
                FrontLeftWheel.steerAngle = 0;
                FrontRightWheel.steerAngle = 0;
            }                    
            

        }
        else if (controller==1)
        {
            float tiltAroundX = Input.acceleration.x;

            // The wheels get the angle computed on the previous frame before currentsteer is
            // updated, so tilt lags one frame. Example: x = 0.2 with tiltangle 50 gives 10
            // degrees.
            FrontLeftWheel.steerAngle = currentsteer;
            FrontRightWheel.steerAngle = currentsteer;
            currentsteer= tiltAroundX*tiltangle;
        }

        else if(controller==0)
        {
            // This branch applies whatever currentsteer already holds and does not derive it. The
            // speedFactor it stores is not used to steer.
            if (leftCheck == true)
            {
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                currentsteer1 = currentsteer;
                FrontLeftWheel.steerAngle = currentsteer1;
                FrontRightWheel.steerAngle = currentsteer1;
              
            }
            else if (rightCheck == true )
            {
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                currentsteer1 = currentsteer;
                FrontLeftWheel.steerAngle = currentsteer1;
                FrontRightWheel.steerAngle = currentsteer1;
                
            }
            else
            {
                FrontLeftWheel.steerAngle = 0;
                FrontRightWheel.steerAngle = 0;
                // Clearing currentsteer means the next press starts from 0 unless something else
                // sets it.
                currentsteer = 0;
            }
        }
        
        //brake

        if (brake == true)
        {
            RearLeftWheel.brakeTorque = brakeValue;
            RearRightWheel.brakeTorque = brakeValue;
            FrontLeftWheel.brakeTorque = brakeValue;
            FrontRightWheel.brakeTorque = brakeValue;
        }



    }

    /// <summary>
    /// The gear decides what the accelerate button does: rev 3 reverses, rev 1 drives forward, and
    /// any other gear clears both flags and the accelerating sound.
    /// </summary>
    public void touchDownForword()
    {
        if (rev == 3)
        {
            revCheck = true;
            forCheck = false;

            // The accelerating sound flag is raised only for truck index 5, and only when
            // soundImage is not 1.
            if (PlayerPrefs.GetInt("MySnowTruck") == 5)
            {

                int soundImage = PlayerPrefs.GetInt("soundImage");

                if (soundImage != 1)
                {

                    GameObject.Find("forSound").GetComponent<BGSound>().IsACCELARATING = true;
                   
                }
            }
        }
        else if (rev == 1)
        {
            forCheck = true;
            revCheck = false;

            if (PlayerPrefs.GetInt("MySnowTruck") == 5)
            {

                int soundImage = PlayerPrefs.GetInt("soundImage");

                if (soundImage != 1)
                {

                    GameObject.Find("forSound").GetComponent<BGSound>().IsACCELARATING = true;
                   
                }
            }
        }
        else
        {
            forCheck = false;
            revCheck = false;
            // In neutral the sound flag is cleared even for trucks other than 5.
            GameObject.Find("forSound").GetComponent<BGSound>().IsACCELARATING = false;
            
        }
    }
    /// <summary>
    /// Releasing the accelerate button stops both directions, leaving moveCar to brake with
    /// decellarationSpeed.
    /// </summary>
    public void touchUpForword()
    {
        forCheck = false;
        revCheck = false;
        GameObject.Find("forSound").GetComponent<BGSound>().IsACCELARATING = false;

    }

    /// <summary>
    /// Pressing and releasing the back button only toggles the brake override read at the end of
    /// moveCar.
    /// </summary>
    public void touchDownBack()
    {
        brake = true;
    }
    public void touchUpBack()
    {
        brake = false;

    }
    /// <summary>
    /// Each press advances the gear and moves the indicator by its pivot y: -0.2 for gear 1, 0.5
    /// for gears 2 and 0, and 1.2 for gear 3. Any value other than 0, 1 or 2 wraps to 0.
    /// </summary>
    public void ReverseCar()
    {
        if (rev == 0)
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.175f, -0.2f);
            rev = 1;
        }

        else if (rev == 1)
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.175f, 0.5f);
            rev = 2;
        }
        else if (rev == 2)
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.175f, 1.2f);
            rev = 3;
        }
        else
        {
            ReverseDot.rectTransform.pivot = new Vector2(0.175f, 0.5f);
            rev = 0;
        }


    }

    /// <summary>
    /// These four handlers affect steering only when the Controller preference is 2.
    /// </summary>
    public void touchDownLeft()
    {
        leftCheckB = true;
    }
    public void touchUpLeft()
    {
        leftCheckB = false;
    }

    public void touchDownRight()
    {
        rightCheckB = true;
    }

    public void touchUpRight()
    {
        rightCheckB = false;
    }


    /// <summary>
    /// Fires level-specific events once the vehicle is stopped with all four wheels on a surface
    /// carrying one shared tag.
    /// </summary>
    private void gethited()
    {
        // Truncation counts anything under 1 km/h as stopped.
        if ((int)speed == 0)
        {
          
        // The && chain stops at the first wheel that is not grounded, so later hits keep stale
        // data, but the block is then skipped anyway.
        if (RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR) && FrontLeftWheel.GetGroundHit(out WheelHitFL)
               && FrontRightWheel.GetGroundHit(out WheelHitFR))

        {
            // All four wheels must touch colliders tagged ParkPlace; a partial overlap does
            // nothing.
            if (WheelHitFL.collider.gameObject.tag == "ParkPlace" && WheelHitFR.collider.gameObject.tag == "ParkPlace"
                && WheelHitRL.collider.gameObject.tag == "ParkPlace" && WheelHitRR.collider.gameObject.tag == "ParkPlace")
            {              
              
                // Each matched level branch clears this gate, so the event runs once per session;
                // Start reopens it.
                if (ParkPlace)
                {

                    //first park
                    int level = PlayerPrefs.GetInt("ParkingPlace");
                    // Levels 5, 7, 8, 9, 10, 11, 12, 14 and 15 have their own actions. Any other
                    // value falls through to the GameOver marker check.
                    if (level == 5)
                    {
                        // Snaps the vehicle to a fixed pose for this level, whatever its exact
                        // stopping spot.
                        transform.position = new Vector3(6.23f, -2.919f, 11.2584f);
                        transform.rotation = Quaternion.Euler(0, 47, 0);
                        // Enabling the handle's collider, detaching it from its parent and adding
                        // a Rigidbody makes physics move it on its own. FindGameObjectWithTag
                        // returns null when no object has the tag, and the next call would then
                        // throw.
                        GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
                        handle4.GetComponent<CapsuleCollider>().enabled = true;
                        handle4.gameObject.transform.parent = null;
                        handle4.AddComponent<Rigidbody>();
                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        // Sets Jscript.angle on the PlayArea found on MainCamera.
                        playArea.Jscript.angle = 90;
                        ParkPlace = false;
                    }

                    //2 PArk
                    else if (level == 7)
                    {
                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        transform.position = new Vector3(2.82f, -2.321f, -8.581523f);
                        transform.rotation = Quaternion.Euler(0, 340, 0);
                        playArea.Jscript.angle = 45;
                        playArea.Jscript.distance = 1.2f;
                        GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
                        // Turns on RotationSlider entries 7 and 8 of the BodyRotation on the same
                        // object.
                        playArea.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);
                        handle5.GetComponent<CapsuleCollider>().enabled = true;
                        handle5.gameObject.transform.parent = null;
                        handle5.AddComponent<Rigidbody>();

                        ParkPlace = false;
                    }

                    //3 Park
                    else if (level == 8)
                    {
                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        transform.position = new Vector3(6.05f, -2.843f, 11.469f);
                        transform.rotation = Quaternion.Euler(0, 320, 0);

                        playArea.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);

                        // Disables the steering, accelerate and brake controls, so the player
                        // can't drive while the sliders are shown.
                        playArea.SteeringB.enabled = false;
                        playArea.AccB.enabled = false;
                        playArea.BrakeB.enabled = false;

                        ParkPlace = false;
                    }

                    //4 Park
                    else if (level == 9)
                    {
                        transform.position = new Vector3(-21.315f, -2.509f, -3.034f);
                        transform.rotation = Quaternion.Euler(0, 125, 0);
                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        playArea.Jscript.angle = 90;
                        playArea.GetComponent<BodyRotation>().RotationSlider[5].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[6].gameObject.SetActive(true);

                        playArea.SteeringB.enabled = false;
                        playArea.AccB.enabled = false;
                        playArea.BrakeB.enabled = false;
                        GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
                        handle4.GetComponent<CapsuleCollider>().enabled = true;
                        // Here the Rigidbody is added before the handle is unparented, the reverse
                        // of the order in the other branches.
                        handle4.AddComponent<Rigidbody>();
                        handle4.transform.parent = null;
                        ParkPlace = false;
                    }

                    //5 Park
                    else if (level == 10)
                    {
                        transform.position = new Vector3(11.44f, -3.852f, 26.561f);
                        transform.rotation = Quaternion.Euler(0, 190, 0);
                        GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
                        handle5.GetComponent<CapsuleCollider>().enabled = true;
                        handle5.gameObject.transform.parent = null;
                        handle5.AddComponent<Rigidbody>();

                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        playArea.Jscript.angle = 45;
                        playArea.Jscript.distance = 1.2f;
                        playArea.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);

                        playArea.SteeringB.enabled = false;
                        playArea.AccB.enabled = false;
                        playArea.BrakeB.enabled = false;

                        ParkPlace = false;
                    }

                    //6 Park
                    else if (level == 11)
                    {
                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        transform.position = new Vector3(1.713f, -3.673f, 57.209f);
                        transform.rotation = Quaternion.Euler(0, 30, 0);
                        playArea.Jscript.angle = 135;
                        playArea.Jscript.distance = 1.8f;
                        playArea.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);

                        playArea.SteeringB.enabled = false;
                        playArea.AccB.enabled = false;
                        playArea.BrakeB.enabled = false;

                        ParkPlace = false;
                    }



                    //7 Park
                    else if (level == 12)
                    {
                        transform.position = new Vector3(-20.587f, -2.574f, -0.694f);
                        transform.rotation = Quaternion.Euler(0, 111, 0);
                        GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
                        handle5.GetComponent<CapsuleCollider>().enabled = true;
                        handle5.gameObject.transform.parent = null;
                        handle5.AddComponent<Rigidbody>();

                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        playArea.Jscript.angle = 45;
                        playArea.Jscript.distance = 1.2f;
                        playArea.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);

                        playArea.SteeringB.enabled = false;
                        playArea.AccB.enabled = false;
                        playArea.BrakeB.enabled = false;
                        ParkPlace = false;
                    }

                    //8 Park
                    else if (level == 14)
                    {
                        transform.position = new Vector3(0.413f, -3.747f, 55.415f);
                        transform.rotation = Quaternion.Euler(0, 300, 0);
                        GameObject handle4 = GameObject.FindGameObjectWithTag("Handle_4");
                        handle4.GetComponent<CapsuleCollider>().enabled = true;
                        handle4.gameObject.transform.parent = null;
                        handle4.AddComponent<Rigidbody>();

                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        playArea.Jscript.angle = 90;
                        ParkPlace = false;
                    }

                    //9 Park
                    else if (level == 15)
                    {
                        transform.position = new Vector3(-20.587f, -2.574f, -0.694f);
                        transform.rotation = Quaternion.Euler(0, 111, 0);
                        GameObject handle5 = GameObject.FindGameObjectWithTag("Handle_5");
                        handle5.GetComponent<CapsuleCollider>().enabled = true;
                        handle5.gameObject.transform.parent = null;
                        handle5.AddComponent<Rigidbody>();

                       
                        PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                        playArea.Jscript.angle = 45;
                        playArea.Jscript.distance = 1.2f;
                        playArea.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        playArea.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);

                        playArea.SteeringB.enabled = false;
                        playArea.AccB.enabled = false;
                        playArea.BrakeB.enabled = false;

                        // Stores the marker 123 in "GameOver", which the following else-if branch
                        // tests.
                        PlayerPrefs.SetInt("GameOver", 123);
                        ParkPlace = false;
                    }
                    else if (PlayerPrefs.GetInt("GameOver") == 123)
                    {
                        GameObject mainCamera = GameObject.Find("MainCamera");
                        mainCamera.GetComponent<GameOver>().gameover();
                        mainCamera.GetComponent<PlayArea>().levelUpValueSet();
                        mainCamera.GetComponent<SteeringWheel>().enabled = false;



                        PlayerPrefs.SetInt("GameOver", 123456);
                        ParkPlace = false;
                    }
  
                }
            }
            else if (WheelHitFL.collider.gameObject.tag == "TakeSnow" && WheelHitFR.collider.gameObject.tag == "TakeSnow"
                && WheelHitRL.collider.gameObject.tag == "TakeSnow" && WheelHitRR.collider.gameObject.tag == "TakeSnow" && TakeSnow == true)
            {
                // Requires all four wheels on TakeSnow-tagged colliders while the TakeSnow gate is
                // still open.
                PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
                playArea.Jscript.angle = 90;

                // Levels 3, 5 and 14 enable sliders 5 and 6, and level 4 enables slider 4. For
                // unlisted levels TakeSnow stays true, so this block runs again on every stopped
                // frame and resets the angle to 90 each time.
                if (PlayerPrefs.GetInt("ParkingPlace") == 3 || PlayerPrefs.GetInt("ParkingPlace") == 5|| PlayerPrefs.GetInt("ParkingPlace") == 14)
                {
                    playArea.GetComponent<BodyRotation>().RotationSlider[5].gameObject.SetActive(true);
                    playArea.GetComponent<BodyRotation>().RotationSlider[6].gameObject.SetActive(true);
                    TakeSnow = false;
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 4)
                {
                    playArea.GetComponent<BodyRotation>().RotationSlider[4].gameObject.SetActive(true);
                    TakeSnow = false;
                }

                //10 number park
                else if (PlayerPrefs.GetInt("ParkingPlace") == 15)
                {
                    // Level 15 also snaps the vehicle to a fixed pose and disables the driving
                    // controls.
                    transform.position = new Vector3(5.314f, -2.870f, 10.879f);
                    transform.rotation = Quaternion.Euler(0, 50, 0);
                    playArea.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                    playArea.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                    playArea.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                    playArea.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);

                    playArea.SteeringB.enabled = false;
                    playArea.AccB.enabled = false;
                    playArea.BrakeB.enabled = false;
                    TakeSnow = false;
                }
            }
        }
        }
        
        
    }
    /// <summary>
    /// Touching any object tagged Water fails the level: the failure panel is shown, its FAILED
    /// animation plays, and the timer stops.
    /// </summary>
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Water")
        {
            PlayArea playArea = GameObject.Find("MainCamera").GetComponent<PlayArea>();
            playArea.LevelFailed.enabled = true;
            //water pop up
            playArea.LevelFailed.GetComponentInChildren<Animation>().Play("FAILED");
            playArea.StopCoroutine("GoTimer");
            // Stops every coroutine started on that PlayArea component, not only GoTimer.
            playArea.StopAllCoroutines();



        }


    }
}
