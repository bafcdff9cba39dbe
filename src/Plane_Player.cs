/*
 * Forces a PlayerManager onto the same GameObject; its methods are empty.
 */
using UnityEngine;

[RequireComponent (typeof (PlayerManager))]
public class Plane_Player : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
}
