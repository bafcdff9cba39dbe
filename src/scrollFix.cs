/*
 * While Adjust has been called and AdjustEnd has not, each frame moves the first grandchild to the
 * touch nearest this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollFix : MonoBehaviour {
	private GameObject control;
	private bool inside;
	// Use this for initialization
	void Awake () {
		control = transform.GetChild(0).transform.GetChild(0).gameObject;
	}
	public void Adjust()
	{
		inside = true;
	}
	public void AdjustEnd()
	{
		inside = false;
	}
	// Update is called once per frame
	void Update () {
		
		if(inside)
		{
		Touch[] touches = Input.touches;
		float distance = 0;
		float minDistance = Mathf.Infinity;
		int index = 0;
		// Picks the touch closest to this object's position, so a second finger elsewhere does not
		// drag the control.
		for (int i = 0; i < Input.touchCount; i++) {
			distance = Vector2.Distance(transform.position,touches[i].position);
			if(distance<minDistance)
			{
				minDistance = distance;
				index = i;
			}
		}

		control.transform.position = (Vector2)Input.GetTouch(index).position;
		}
	}
}
