// The host: plays the engine's part. It loads the scenes of Scenes.cs, reads commands, one a
// line, and runs one frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main ()
	{
		Start ();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null)
			Console.Write (Run (line));
	}

	public static void Start ()
	{
		Scenes.Register ();
		Application.LoadLevel ("loading");
		// Until no level waits to load: loading itself, then the scenes it passes on to.
		for (int i = 0; i < 10 && PlayerLoop.Step (); i++) {
		}
	}

	/// <summary>
	/// Runs one command, then one frame; returns what the command prints.
	/// </summary>
	public static string Run (string line)
	{
		List<string> a = Words (line);
		if (a.Count == 0)
			return "";
		string output = "";
		int frames = 1;
		KeyCode key = KeyCode.None;
		float[] n = Numbers (a, a[0] == "slide" ? 2 : 1);
		if (a[0] == "tap" && a.Count >= 3) {
			output = Tap (a[1], a[2], a.Count > 3 ? a[3] : null);
		} else if (a[0] == "slide" && a.Count == 3 && n != null) {
			Slider slider = GameObject.Find (a[1]) ? GameObject.Find (a[1]).GetComponent<Slider> () : null;
			if (slider)
				slider.value = n[0];
			else
				output = a[1] + " can't be slid\n";
		} else if (a[0] == "key" && a.Count == 2 && Enum.TryParse (a[1], true, out key)) {
			Input.SetKey (key, true);
		} else if (a[0] == "tilt" && a.Count == 4 && n != null) {
			Input.acceleration = new Vector3 (n[0], n[1], n[2]);
		} else if (a[0] == "touch" && a.Count == 3 && n != null) {
			Input.SetTouches (new Vector2 (n[0], n[1]));
		} else if (a[0] == "touch" && a.Count == 1) {
			Input.SetTouches ();
		} else if (a[0] == "wait" && a.Count == 2 && n != null) {
			frames = Mathf.RoundToInt (n[0] * 60);
		} else if (a[0] == "show" && a.Count == 1) {
			output = Show ();
		} else {
			output = "unknown command: " + line.Trim () + " (tap, slide, key, tilt, touch, wait, show)\n";
		}
		for (int i = 0; i < Math.Max (frames, 1); i++)
			Frame ();
		if (key != KeyCode.None)
			Input.SetKey (key, false);
		return output;
	}

	/// <summary>
	/// One frame; a frame that loaded a level is followed by that level's first frame.
	/// </summary>
	static void Frame ()
	{
		for (int i = 0; i < 10 && PlayerLoop.Step (); i++) {
		}
	}

	static string Tap (string name, string method, string argument)
	{
		GameObject go = GameObject.Find (name);
		Button button = go ? go.GetComponent<Button> () : null;
		Image image = go ? go.GetComponent<Image> () : null;
		if (!go || (button && !button.enabled) || (image && !image.enabled))
			return name + " can't be tapped\n";
		// The button's own scripts, else the nearest ancestor's that have the method.
		for (Transform t = go.transform; t; t = t.parent) {
			bool found = false;
			foreach (MonoBehaviour script in t.GetComponentsInChildren<MonoBehaviour> ()) {
				if (script.gameObject != t.gameObject)
					continue;
				foreach (MethodInfo m in script.GetType ().GetMethods (BindingFlags.Public | BindingFlags.Instance)) {
					ParameterInfo[] p = m.GetParameters ();
					if (m.Name != method || p.Length != (argument == null ? 0 : 1))
						continue;
					object[] args = null;
					try {
						if (argument != null)
							args = new object[] { Convert (argument, p[0].ParameterType) };
					} catch (Exception) {
						return argument + " is no " + p[0].ParameterType.Name + "\n";
					}
					try {
						m.Invoke (script, args);
					} catch (TargetInvocationException e) {
						// As in the engine: a click handler's exception goes to the log.
						Debug.Log ("Exception: " + e.InnerException.GetType ().Name + ": " + e.InnerException.Message + "\n" + e.InnerException.StackTrace);
					}
					found = true;
					break;
				}
			}
			if (found)
				return "";
		}
		return name + " has no " + method + "\n";
	}

	static object Convert (string argument, Type type)
	{
		if (type == typeof (Sprite))
			return new Sprite { name = argument };
		return System.Convert.ChangeType (argument, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// What a player sees: the active, not fully transparent Texts and Images under an enabled
	/// canvas, in scene order.
	/// </summary>
	static string Show ()
	{
		StringBuilder s = new StringBuilder ("level: " + Application.loadedLevelName + "\n");
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType (typeof (Transform)))
			if (t.parent == null)
				Show (t, s);
		return s.ToString ();
	}

	static void Show (Transform t, StringBuilder s)
	{
		// Switched off, or hidden by a zero scale (as the ad banner and the hints are).
		if (!t.gameObject.activeInHierarchy || t.localScale.x == 0 || t.localScale.y == 0)
			return;
		Transform c = t;
		while (c && !c.GetComponent<Canvas> ())
			c = c.parent;
		if (c && c.GetComponent<Canvas> ().enabled) {
			Text text = t.GetComponent<Text> ();
			Image image = t.GetComponent<Image> ();
			if (text && text.enabled && text.color.a != 0)
				s.Append (t.name + ": " + text.text + Tint (text.color) + "\n");
			if (image && image.enabled && image.color.a != 0)
				s.Append (t.name + ": [" + (image.sprite ? image.sprite.name : "none") + "]" + Tint (image.color) + "\n");
		}
		for (int i = 0; i < t.childCount; i++)
			Show (t.GetChild (i), s);
	}

	/// <summary>
	/// A colour other than white, in parentheses: by name where the scripts use one, else r g b a.
	/// </summary>
	static string Tint (Color c)
	{
		if (c == Color.white)
			return "";
		string name = c == Color.red ? "red" : c == Color.yellow ? "yellow" : c == Color.green ? "green" : c == Color.gray ? "gray" : null;
		return " (" + (name ?? string.Format (CultureInfo.InvariantCulture, "{0} {1} {2} {3}", c.r, c.g, c.b, c.a)) + ")";
	}

	/// <summary>
	/// The words of a line; a name with spaces goes in double quotes.
	/// </summary>
	static List<string> Words (string line)
	{
		List<string> words = new List<string> ();
		foreach (Match m in Regex.Matches (line, "\"([^\"]*)\"|(\\S+)"))
			words.Add (m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value);
		return words;
	}

	/// <summary>
	/// The words from that one on as numbers; null if one isn't.
	/// </summary>
	static float[] Numbers (List<string> a, int from)
	{
		float[] n = new float[Math.Max (a.Count - from, 0)];
		for (int i = 0; i < n.Length; i++)
			if (!float.TryParse (a[from + i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]))
				return null;
		return n;
	}
}
