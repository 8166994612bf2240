using UnityEngine;
using UnityEngine.UI;


public class CarDriver : MonoBehaviour
{
    WheelHit WheelHitRL;
    WheelHit WheelHitRR;
    WheelHit WheelHitFL;
    WheelHit WheelHitFR;

    public bool TakeSnow=true;
    public bool ParkPlace=true;
    private float currentsteer1=0.02f;

    
    public float maxTroque=300;
    public float revMaxTroque=150;
    public int topSpeed=300;
    public bool leftCheckB;
    public bool rightCheckB;
    public float speed;

    
    //CAR DRIVE
    public WheelCollider FrontLeftWheel;
    public WheelCollider FrontRightWheel;
    public WheelCollider RearLeftWheel;
    public WheelCollider RearRightWheel;
    public bool leftCheck;
    public bool rightCheck;
    private bool forCheck;
    private bool revCheck;
    public float decellarationSpeed=30f;
    public float currentSpeed;  
    public float currentsteer;
    public float brakeValue=50f;
    private float lowspeedSteer=30f;
    private float highspeedsteer=5f;
    public float speedFactor;
    public float tiltangle=50f;
    public Vector3 centerofMass1;

    public Rigidbody rb;
    private int r2;

    public Transform FL;
    public Transform RL;
    public Transform FR;
    public Transform RR;

    // Handles effects
    public RawImage ReverseDot;
    public int rev;
    private bool brake;

   
    // Use this for initialization
    void Start()
    {
        GetComponent<Rigidbody>().centerOfMass = centerofMass1;
        rb = GetComponent<Rigidbody>();
        TakeSnow = true;
        ParkPlace=true;
    }

    // Update is called once per frame
    void Update()
    {
        moveCar();
        
        gethited();
        
    }
    //Accelarate Car
    public void moveCar()
    {
        GameObject forsoundff = GameObject.Find("forSound");
        BGSound myScriptvvv = forsoundff.GetComponent<BGSound>();
        // Only the driven truck reports its speed, or the idle trucks would overwrite it.
        if (GameObject.Find("MainCamera").GetComponent<PlayArea>().UserCar[PlayerPrefs.GetInt("MySnowTruck")] == gameObject)
            myScriptvvv.CurentSpeed = (int)speed;

        if (forCheck == true || Input.GetKey("up"))
        {            
            speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
            speedFactor *= 3.2f;
            currentSpeed = 6 * RearLeftWheel.radius * RearLeftWheel.rpm * 60 / 1000;
            currentSpeed = Mathf.Round(currentSpeed);
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

            if (speed <= topSpeed)
            {
                if (currentSpeed < 0)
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
                    RearLeftWheel.motorTorque = maxTroque ;
                    RearRightWheel.motorTorque = maxTroque ;
                    FrontLeftWheel.motorTorque = maxTroque ;
                    FrontRightWheel.motorTorque = maxTroque ;
                    
                    rb.AddForce(transform.right * maxTroque); 
                    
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

        //MoveCARBack
        else if (revCheck == true || Input.GetKey("down"))
        {
            
            currentSpeed = 6 * RearLeftWheel.radius * RearLeftWheel.rpm * 60 / 1000;
            currentSpeed = Mathf.Round(currentSpeed);
            speed = GetComponent<Rigidbody>().velocity.magnitude * 3.6f;            
            if (speed <= topSpeed)
            {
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


        int g = PlayerPrefs.GetInt("Controller");

        if(g==2)
        {     
        //left , right steering test     
            if (leftCheckB == true || Input.GetKey("left"))
            {
                speedFactor = GetComponent<Rigidbody>().velocity.magnitude / topSpeed;
                speedFactor *= 2.8f;
                currentsteer = Mathf.Lerp(lowspeedSteer, highspeedsteer, speedFactor);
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
                FrontLeftWheel.steerAngle = 0;
                FrontRightWheel.steerAngle = 0;
            }                    
            

        }
        else if (g==1)
        {
            float tiltAroundX = Input.acceleration.x;

            FrontLeftWheel.steerAngle = currentsteer;
            FrontRightWheel.steerAngle = currentsteer;
            currentsteer= tiltAroundX*tiltangle;
        }

        else if(g==0)
        {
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

    public void touchDownForword()
    {
        if (rev == 3)
        {
            revCheck = true;
            forCheck = false;

            if (PlayerPrefs.GetInt("MySnowTruck") == 5)
            {

                int chcho = PlayerPrefs.GetInt("soundImage");

                if (chcho != 1)
                {

                    GameObject ACdc = GameObject.Find("forSound");
                    BGSound myScriptscdsc = ACdc.GetComponent<BGSound>();
                    myScriptscdsc.IsACCELARATING = true;
                   
                }
            }
        }
        else if (rev == 1)
        {
            forCheck = true;
            revCheck = false;

            if (PlayerPrefs.GetInt("MySnowTruck") == 5)
            {

                int chcho = PlayerPrefs.GetInt("soundImage");

                if (chcho != 1)
                {

                    GameObject ACdc = GameObject.Find("forSound");
                    BGSound myScriptscdsc = ACdc.GetComponent<BGSound>();
                    myScriptscdsc.IsACCELARATING = true;
                   
                }
            }
        }
        else
        {
            forCheck = false;
            revCheck = false;
            GameObject forsound = GameObject.Find("forSound");
            BGSound myScriptss = forsound.GetComponent<BGSound>();
            myScriptss.IsACCELARATING = false;
            
        }
    }
    public void touchUpForword()
    {
        forCheck = false;
        revCheck = false;
        GameObject forsound22 = GameObject.Find("forSound");
        BGSound myScriptss22 = forsound22.GetComponent<BGSound>();
        myScriptss22.IsACCELARATING = false;

    }

    public void touchDownBack()
    {
        brake = true;
    }
    public void touchUpBack()
    {
        brake = false;

    }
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


    private void gethited()
    {
        if ((int)speed == 0)
        {
          
        if (RearLeftWheel.GetGroundHit(out WheelHitRL) && RearRightWheel.GetGroundHit(out WheelHitRR) && FrontLeftWheel.GetGroundHit(out WheelHitFL)
               && FrontRightWheel.GetGroundHit(out WheelHitFR))

        {
            if (WheelHitFL.collider.gameObject.tag == "ParkPlace" && WheelHitFR.collider.gameObject.tag == "ParkPlace"
                && WheelHitRL.collider.gameObject.tag == "ParkPlace" && WheelHitRR.collider.gameObject.tag == "ParkPlace")
            {              
              
                if (ParkPlace)
                {

                    //first park
                    int g = PlayerPrefs.GetInt("ParkingPlace");
                    if (g == 5)
                    {
                        transform.position = new Vector3(6.23f, -2.919f, 11.2584f);
                        transform.rotation = Quaternion.Euler(0, 47, 0);
                        GameObject fifteenOr1 = GameObject.FindGameObjectWithTag("Handle_4");
                        fifteenOr1.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr1.gameObject.transform.parent = null;
                        fifteenOr1.AddComponent<Rigidbody>();
                        GameObject findczz = GameObject.Find("MainCamera");
                        PlayArea cameraControllerz = findczz.GetComponent<PlayArea>();
                        cameraControllerz.Jscript.angle = 90;
                        ParkPlace = false;
                    }

                    //2 PArk
                    else if (g == 7)
                    {
                        GameObject findczzd = GameObject.Find("MainCamera");
                        PlayArea cameraControllers = findczzd.GetComponent<PlayArea>();
                        transform.position = new Vector3(2.82f, -2.321f, -8.581523f);
                        transform.rotation = Quaternion.Euler(0, 340, 0);
                        cameraControllers.Jscript.angle = 45;
                        cameraControllers.Jscript.distance = 1.2f;
                        GameObject fifteenOr87 = GameObject.FindGameObjectWithTag("Handle_5");
                        cameraControllers.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        cameraControllers.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);
                        fifteenOr87.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr87.gameObject.transform.parent = null;
                        fifteenOr87.AddComponent<Rigidbody>();

                        ParkPlace = false;
                    }

                    //3 Park
                    else if (g == 8)
                    {
                        GameObject findczzd419 = GameObject.Find("MainCamera");
                        PlayArea cameraControllers419 = findczzd419.GetComponent<PlayArea>();
                        transform.position = new Vector3(6.05f, -2.843f, 11.469f);
                        transform.rotation = Quaternion.Euler(0, 320, 0);

                        cameraControllers419.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                        cameraControllers419.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                        cameraControllers419.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                        cameraControllers419.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);

                        cameraControllers419.SteeringB.enabled = false;
                        cameraControllers419.AccB.enabled = false;
                        cameraControllers419.BrakeB.enabled = false;

                        ParkPlace = false;
                    }

                    //4 Park
                    else if (g == 9)
                    {
                        transform.position = new Vector3(-21.315f, -2.509f, -3.034f);
                        transform.rotation = Quaternion.Euler(0, 125, 0);
                        GameObject findczzd419944 = GameObject.Find("MainCamera");
                        PlayArea cameraControllers419944 = findczzd419944.GetComponent<PlayArea>();
                        cameraControllers419944.Jscript.angle = 90;
                        cameraControllers419944.GetComponent<BodyRotation>().RotationSlider[5].gameObject.SetActive(true);
                        cameraControllers419944.GetComponent<BodyRotation>().RotationSlider[6].gameObject.SetActive(true);

                        cameraControllers419944.SteeringB.enabled = false;
                        cameraControllers419944.AccB.enabled = false;
                        cameraControllers419944.BrakeB.enabled = false;
                        GameObject fifteenOr1 = GameObject.FindGameObjectWithTag("Handle_4");
                        fifteenOr1.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr1.AddComponent<Rigidbody>();
                        fifteenOr1.transform.parent = null;
                        ParkPlace = false;
                    }

                    //5 Park
                    else if (g == 10)
                    {
                        transform.position = new Vector3(11.44f, -3.852f, 26.561f);
                        transform.rotation = Quaternion.Euler(0, 190, 0);
                        GameObject fifteenOr187 = GameObject.FindGameObjectWithTag("Handle_5");
                        fifteenOr187.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr187.gameObject.transform.parent = null;
                        fifteenOr187.AddComponent<Rigidbody>();

                        GameObject findczzd4199 = GameObject.Find("MainCamera");
                        PlayArea cameraControllers419943 = findczzd4199.GetComponent<PlayArea>();
                        cameraControllers419943.Jscript.angle = 45;
                        cameraControllers419943.Jscript.distance = 1.2f;
                        cameraControllers419943.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        cameraControllers419943.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);

                        cameraControllers419943.SteeringB.enabled = false;
                        cameraControllers419943.AccB.enabled = false;
                        cameraControllers419943.BrakeB.enabled = false;

                        ParkPlace = false;
                    }

                    //6 Park
                    else if (g == 11)
                    {
                        GameObject findczzd419942 = GameObject.Find("MainCamera");
                        PlayArea cameraControllers419942 = findczzd419942.GetComponent<PlayArea>();
                        transform.position = new Vector3(1.713f, -3.673f, 57.209f);
                        transform.rotation = Quaternion.Euler(0, 30, 0);
                        cameraControllers419942.Jscript.angle = 135;
                        cameraControllers419942.Jscript.distance = 1.8f;
                        cameraControllers419942.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                        cameraControllers419942.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                        cameraControllers419942.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                        cameraControllers419942.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);

                        cameraControllers419942.SteeringB.enabled = false;
                        cameraControllers419942.AccB.enabled = false;
                        cameraControllers419942.BrakeB.enabled = false;

                        ParkPlace = false;
                    }



                    //7 Park
                    else if (g == 12)
                    {
                        transform.position = new Vector3(-20.587f, -2.574f, -0.694f);
                        transform.rotation = Quaternion.Euler(0, 111, 0);
                        GameObject fifteenOr187f = GameObject.FindGameObjectWithTag("Handle_5");
                        fifteenOr187f.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr187f.gameObject.transform.parent = null;
                        fifteenOr187f.AddComponent<Rigidbody>();

                        GameObject findczzd41994011zzz = GameObject.Find("MainCamera");
                        PlayArea cameraControllers41994011zzz = findczzd41994011zzz.GetComponent<PlayArea>();
                        cameraControllers41994011zzz.Jscript.angle = 45;
                        cameraControllers41994011zzz.Jscript.distance = 1.2f;
                        cameraControllers41994011zzz.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        cameraControllers41994011zzz.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);

                        cameraControllers41994011zzz.SteeringB.enabled = false;
                        cameraControllers41994011zzz.AccB.enabled = false;
                        cameraControllers41994011zzz.BrakeB.enabled = false;
                        ParkPlace = false;
                    }

                    //8 Park
                    else if (g == 14)
                    {
                        transform.position = new Vector3(0.413f, -3.747f, 55.415f);
                        transform.rotation = Quaternion.Euler(0, 300, 0);
                        GameObject fifteenOr1438 = GameObject.FindGameObjectWithTag("Handle_4");
                        fifteenOr1438.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr1438.gameObject.transform.parent = null;
                        fifteenOr1438.AddComponent<Rigidbody>();

                        GameObject findczzd4181 = GameObject.Find("MainCamera");
                        PlayArea cameraControllers4181 = findczzd4181.GetComponent<PlayArea>();
                        cameraControllers4181.Jscript.angle = 90;
                        ParkPlace = false;
                    }

                    //9 Park
                    else if (g == 15)
                    {
                        transform.position = new Vector3(-20.587f, -2.574f, -0.694f);
                        transform.rotation = Quaternion.Euler(0, 111, 0);
                        GameObject fifteenOr1874 = GameObject.FindGameObjectWithTag("Handle_5");
                        fifteenOr1874.GetComponent<CapsuleCollider>().enabled = true;
                        fifteenOr1874.gameObject.transform.parent = null;
                        fifteenOr1874.AddComponent<Rigidbody>();

                       
                        GameObject findczzd4199417 = GameObject.Find("MainCamera");
                        PlayArea cameraControllers419941 = findczzd4199417.GetComponent<PlayArea>();
                        cameraControllers419941.Jscript.angle = 45;
                        cameraControllers419941.Jscript.distance = 1.2f;
                        cameraControllers419941.GetComponent<BodyRotation>().RotationSlider[7].gameObject.SetActive(true);
                        cameraControllers419941.GetComponent<BodyRotation>().RotationSlider[8].gameObject.SetActive(true);

                        cameraControllers419941.SteeringB.enabled = false;
                        cameraControllers419941.AccB.enabled = false;
                        cameraControllers419941.BrakeB.enabled = false;

                        PlayerPrefs.SetInt("GameOver", 123);
                        ParkPlace = false;
                    }
                    else if (PlayerPrefs.GetInt("GameOver") == 123)
                    {
                        GameObject findczzd4199417zz = GameObject.Find("MainCamera");
                        GameOver cameraControllers419941zz = findczzd4199417zz.GetComponent<GameOver>();
                        cameraControllers419941zz.gameover();
                        findczzd4199417zz.GetComponent<PlayArea>().levelUpValueSet();
                        findczzd4199417zz.GetComponent<SteeringWheel>().enabled = false;



                        PlayerPrefs.SetInt("GameOver", 123456);
                        ParkPlace = false;
                    }
  
                }
            }
            else if (WheelHitFL.collider.gameObject.tag == "TakeSnow" && WheelHitFR.collider.gameObject.tag == "TakeSnow"
                && WheelHitRL.collider.gameObject.tag == "TakeSnow" && WheelHitRR.collider.gameObject.tag == "TakeSnow" && TakeSnow == true)
            {
                GameObject findczzd41995 = GameObject.Find("MainCamera");
                PlayArea cameraController1 = findczzd41995.GetComponent<PlayArea>();
                cameraController1.Jscript.angle = 90;

                if (PlayerPrefs.GetInt("ParkingPlace") == 3 || PlayerPrefs.GetInt("ParkingPlace") == 5|| PlayerPrefs.GetInt("ParkingPlace") == 14)
                {
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[5].gameObject.SetActive(true);
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[6].gameObject.SetActive(true);
                    TakeSnow = false;
                }
                else if (PlayerPrefs.GetInt("ParkingPlace") == 4)
                {
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[4].gameObject.SetActive(true);
                    TakeSnow = false;
                }

                //10 number park
                else if (PlayerPrefs.GetInt("ParkingPlace") == 15)
                {
                    transform.position = new Vector3(5.314f, -2.870f, 10.879f);
                    transform.rotation = Quaternion.Euler(0, 50, 0);
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(true);
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(true);
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(true);
                    cameraController1.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(true);

                    cameraController1.SteeringB.enabled = false;
                    cameraController1.AccB.enabled = false;
                    cameraController1.BrakeB.enabled = false;
                    TakeSnow = false;
                }
            }
        }
        }
        
        
    }
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Water")
        {
            GameObject findczzd4199 = GameObject.Find("MainCamera");
            PlayArea cameraController = findczzd4199.GetComponent<PlayArea>();
            cameraController.LevelFailed.enabled = true;
            //water pop up
            cameraController.LevelFailed.GetComponentInChildren<Animation>().Play("FAILED");
            cameraController.StopCoroutine("GoTimer");
            cameraController.StopAllCoroutines();



        }


    }
}
