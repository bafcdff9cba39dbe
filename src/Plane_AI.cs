/*
 * Forces an AIController onto the same GameObject; Start does nothing.
 */
using UnityEngine;

[RequireComponent (typeof (AIController))]
public class Plane_AI : MonoBehaviour
{
	void Start ()
	{
	}
}
