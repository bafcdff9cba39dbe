// Stands in for the analytics service: screens are only logged, nothing is sent anywhere.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics Instance;

	void Awake() { Instance = this; }

	public void LogScreen(string name) { Debug.Log("screen: " + name); }
}
