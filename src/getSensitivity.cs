/*
 * Keeps a slider and its label in step with the stored tilt sensitivity, which is saved as ten
 * times the slider value.
 */
using UnityEngine;
using UnityEngine.UI;

public class getSensitivity : MonoBehaviour
{
    public Text sensValue;
  
	// Use this for initialization
	void Start ()
	{
		GetComponent<Slider>().value = PlayerPrefs.GetFloat("AccelerationSensitivity")/10;
	}
	
	// Update is called once per frame
	void Update ()
	{	
      	// The label shows the value times 10, truncated, so 0.55 shows 5; a value of 0.1 or less
      	// shows min.
      	if(GetComponent<Slider>().value > 0.1f)
        	sensValue.text = "Sensitivity "+(int)(GetComponent<Slider>().value*10f);
      	else
			sensValue.text = "Sensitivity min";
	}
  
  public void saveValue(){
						PlayerPrefs.SetFloat("AccelerationSensitivity",GetComponent<Slider>().value*10f);
  }
}
