/*
 * Spins the object about its local up axis, 10 degrees per second.
 */
using UnityEngine;

public class rotatte : MonoBehaviour 
{

	void Start () 
	{
	
	}
	

	void Update () 
	{
		transform.Rotate(Vector3.up * Time.deltaTime * 10);
	}
}
