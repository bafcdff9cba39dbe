/*
 * Places a label from textPrefab 300 units above each object tagged Enemy or AirPort. Each label
 * is laid flat by a 90 degree X rotation, named after its object and linked to its transform.
 * refreshMap later asks every maptext-tagged label to refresh itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapText : MonoBehaviour {
	public GameObject textPrefab;
	// Use this for initialization
	void Start () {
		GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		
		foreach(GameObject enemy in enemies)
		{
			GameObject text = Instantiate(textPrefab,enemy.transform.position+Vector3.up*300,Quaternion.Euler(90,0,0)) as GameObject;
			text.GetComponent<Text>().text = enemy.name;
			text.transform.SetParent(transform);
			// Tags are searched only once in Start, so objects spawned later get no label.
			text.GetComponent<mapTextTitle>().linkedObject = enemy.transform;
		}
		GameObject[] airports = GameObject.FindGameObjectsWithTag("AirPort");
		
		foreach(GameObject airport in airports)
		{
			GameObject text = Instantiate(textPrefab,airport.transform.position+Vector3.up*300,Quaternion.Euler(90,0,0)) as GameObject;
			text.GetComponent<Text>().text = airport.name;
			text.transform.SetParent(transform);
			text.GetComponent<mapTextTitle>().linkedObject = airport.transform;
		}
	}

	public void refreshMap()
	{
		GameObject[] texts = GameObject.FindGameObjectsWithTag("maptext");
		foreach(GameObject text in texts)
		{
			text.GetComponent<mapTextTitle>().Refresh();
		}
	}
}
