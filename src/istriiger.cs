/*
 * Sets the static isVehicle while a collider tagged "cube" is inside this trigger; with two
 * inside, the first exit clears it.
 */
using UnityEngine;

public class istriiger : MonoBehaviour {
    public static bool isVehicle = false;
	void Start ()
	{
	
	}
	void Update () 
    {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "cube")
        {
            print("triggersssssssss");
            isVehicle = true;
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "cube")
        {
            print("triggersssssssss");
            isVehicle = false;
        }
    }
    void OnGUI()
    {
    }
    void boolfalse()
    {
        isVehicle = false;
    }
}
