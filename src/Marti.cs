/*
 * Spins its object about the Y axis by 0.1 degrees every physics step; Start is empty.
 */
using UnityEngine;

public class Marti : MonoBehaviour 
{
	void Start () 
	{
	}
	
	void FixedUpdate()
	{
		transform.Rotate(0,0.1f,0);
	}
}
