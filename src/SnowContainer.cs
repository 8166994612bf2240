/*
 * Ends or changes a level when a plough part touches the snow container. It acts only while
 * PlayerPrefs GameOver holds 123 and writes 123456 afterwards, so each level handles one such hit.
 * Hits from Handle_4 and Handle_5, and hits from Handle_1 away from ParkingPlace 15, show game
 * over through components on MainCamera, disable steering and drop the part's Rigidbody. At
 * ParkingPlace 15, a Handle_1 hit instead puts the part back, makes UserCar[4] the driven truck
 * and reruns the control setup.
 */
using UnityEngine;
using UnityEngine.UI; 

public class SnowContainer : MonoBehaviour {
    
    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Handle_4")
        {
            if (PlayerPrefs.GetInt("GameOver") == 123)
            {
               
                GameObject main_camera = GameObject.Find("MainCamera");
                GameOver game_over = main_camera.GetComponent<GameOver>();
                game_over.gameover();
                main_camera.GetComponent<PlayArea>().levelUpValueSet();
                main_camera.GetComponent<SteeringWheel>().enabled = false;
                Destroy(other.gameObject.GetComponent<Rigidbody>());
                
                // This holds when ParkingPlace is 10; truck 4's CarDriver is enabled and this
                // component is removed, so the container stops reacting to collisions.
                if (PlayerPrefs.GetInt("ParkingPlace") - 1 == 9)
                {
                    PlayArea getplayarea = main_camera.GetComponent<PlayArea>();

                    getplayarea.UserCar[4].GetComponent<CarDriver>().enabled = true;
                    Destroy(GetComponent<SnowContainer>());

                }
              // GameOver is shared through PlayerPrefs, so this blocks every SnowContainer in the
              // scene, not just this one.
              PlayerPrefs.SetInt("GameOver", 123456);
                }
            
        }

        else if (other.gameObject.tag == "Handle_5")
        {
            if (PlayerPrefs.GetInt("GameOver") == 123)
            {
               
                GameObject main_camera = GameObject.Find("MainCamera");
                GameOver game_over = main_camera.GetComponent<GameOver>();
                game_over.gameover();
                main_camera.GetComponent<PlayArea>().levelUpValueSet();
                main_camera.GetComponent<SteeringWheel>().enabled = false;
                Destroy(other.gameObject.GetComponent<Rigidbody>());
               
              PlayerPrefs.SetInt("GameOver", 123456);
        }
        }

        else if (other.gameObject.tag == "Handle_1")
        {
            if (PlayerPrefs.GetInt("GameOver") == 123)
            {
                if (PlayerPrefs.GetInt("ParkingPlace") == 15)
                {
                    Destroy(other.gameObject.GetComponent<Rigidbody>());
                    // Returns the part to its recorded parent and local pose.
                    other.gameObject.GetComponent<SnowPos>().Reset();
                    Destroy(GetComponent<SnowContainer>());

                    // MySnowTruck picks the UserCar index used below, so truck 4 becomes the one
                    // driven.
                    PlayerPrefs.SetInt("MySnowTruck", 4);

                    GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_5");
                    plowContainer.GetComponent<MeshRenderer>().enabled = true;

                    // Handle_5 is made visible, but its capsule collider stays off, and it is
                    // snapped back to its recorded pose.
                    plowContainer.GetComponent<CapsuleCollider>().enabled = false;
                    plowContainer.GetComponent<SnowPos>().Reset();



                    GameObject main_camera = GameObject.Find("MainCamera");
                    PlayArea getplayarea = main_camera.GetComponent<PlayArea>();

                    // Reruns StartMethod on Jscript, SteeringWheel and EventTriggerSetUp before
                    // enabling the new truck's driver; getplayarea sits on MainCamera, so its
                    // GetComponent calls reach that same object.
                    getplayarea.Jscript.StartMethod();
                    getplayarea.GetComponent<SteeringWheel>().StartMethod();
                    getplayarea.GetComponent<EventTriggerSetUp>().StartMethod();
                    getplayarea.UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().enabled = true;
                    getplayarea.Jscript.angle = 0;
                    getplayarea.AccB.enabled = true;
                    getplayarea.SteeringB.enabled = true;
                    getplayarea.BrakeB.enabled = true;

                    // All four body-rotation sliders are hidden, so RotationSlider needs at least
                    // four entries.
                    getplayarea.GetComponent<BodyRotation>().RotationSlider[0].gameObject.SetActive(false);
                    getplayarea.GetComponent<BodyRotation>().RotationSlider[1].gameObject.SetActive(false);
                    getplayarea.GetComponent<BodyRotation>().RotationSlider[2].gameObject.SetActive(false);
                    getplayarea.GetComponent<BodyRotation>().RotationSlider[3].gameObject.SetActive(false);




                    getplayarea.UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().rev = 3;
                    getplayarea.UserCar[PlayerPrefs.GetInt("MySnowTruck")].GetComponent<CarDriver>().ReverseCar();

                }
                else
                {
                    GameObject main_camera = GameObject.Find("MainCamera");
                    GameOver game_over = main_camera.GetComponent<GameOver>();
                    game_over.gameover();
                    main_camera.GetComponent<PlayArea>().levelUpValueSet();
                    main_camera.GetComponent<SteeringWheel>().enabled = false;
                    Destroy(other.gameObject.GetComponent<Rigidbody>());


                    // This holds when ParkingPlace is 12: truck 4 gets its driver enabled,
                    // Handle_5's box collider is turned off and this component is removed.
                    if (PlayerPrefs.GetInt("ParkingPlace") - 1 == 11)
                    {
                        PlayArea getplayarea = main_camera.GetComponent<PlayArea>();

                        getplayarea.UserCar[4].GetComponent<CarDriver>().enabled = true;


                        GameObject plowContainer = GameObject.FindGameObjectWithTag("Handle_5");
                        plowContainer.GetComponent<BoxCollider>().enabled = false;

                        Destroy(GetComponent<SnowContainer>());

                    }

                }
                               
                // This runs for both Handle_1 paths, so the truck switch also uses up the single
                // hit allowed by the GameOver check.
                PlayerPrefs.SetInt("GameOver", 123456);

            }

        }

      

    }
}
