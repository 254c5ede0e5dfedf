/*
 * Main builds the scene named by the first argument, or "1_les" when none is given. It then passes
 * each line of standard input to Prikaz until input ends. A command that throws is reported with
 * its own line, and reading goes on. Prikaz dispatches on the first word to Host, ETCInput,
 * PlayerPrefs or objects found by name through Najdi. "slide" feeds the calls listed in slidery
 * back into Prikaz as "click" commands. Ukaz prints one line per active object and then the saved
 * values named in cela and desetinna.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Unity's part: loads a scene built by Scena, reads commands from standard input (see README.md)
/// and prints the frame as text.
/// </summary>
public static class Program {
	/// <summary>
	/// Saved keys that Ukaz reads back with PlayerPrefs.GetInt; desetinna lists those it reads with
	/// GetFloat.
	/// </summary>
	static readonly string[] cela = {"level", "levelUP", "napoveda", "TutorialNoob", "gold", "sipy", "shurikeny"};
	static readonly string[] desetinna = {"xp", "Music", "Sound", "VerticalFreeLook", "HorizontalFreeLook", "dohled"};
	// What each slider calls when it moves, as the scene wires it.
	static readonly Dictionary<string, string[]> slidery = new Dictionary<string, string[]>{
		["VerticalFreeLook"] = new[]{"GUI Citlivost false", "Tutorial VerticalHorSlider false"},
		["HorizontalFreeLook"] = new[]{"GUI Citlivost true", "Tutorial VerticalHorSlider true"},
		["sightOfview"] = new[]{"GUI dohledKamery"}};

	public static void Main(string[] args){
		Spust(args.Length > 0 ? args[0] : "1_les");
		string radek;
		// ReadLine gives null only at end of input, which ends the loop.
		while((radek = Console.ReadLine()) != null){
			try {
				Prikaz(radek);
			} catch(Exception e){
				// Bad input ends here rather than stopping the program: a missing word gives an
				// index error, an unparsable number a FormatException, and an unlisted slider a
				// KeyNotFoundException.
				Console.WriteLine(radek + ": " + e.Message);
			}
		}
	}

	public static void Spust(string scena){
		// The builder is assigned before the load is requested, so Scena.Postav is in place for
		// the scene it builds.
		Host.Builder = Scena.Postav;
		Application.LoadLevel(scena);
	}

	public static void Prikaz(string radek){
		// RemoveEmptyEntries makes repeated spaces harmless; a blank line gives an empty array, so
		// FirstOrDefault yields null and the null case does nothing.
		var s = radek.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// InvariantCulture makes "0.5" parse the same under any system locale.
		float Cislo(int i) => float.Parse(s[i], CultureInfo.InvariantCulture);
		switch(s.FirstOrDefault()){
			case null: break;
			case "wait": Host.Run(Cislo(1)); break;
			// The word must match a KeyCode member exactly, as in "key Escape"; otherwise
			// Enum.Parse throws.
			case "key": Host.Press(Enum.Parse<KeyCode>(s[1])); break;
			case "touch": ETCInput.Touch(s[1]); break;
			case "axis": ETCInput.Hold(s[1], Cislo(2)); break;
			case "turn":
				var kamera = Camera.main.transform;
				// Only the y angle is replaced; x and z are written back unchanged.
				kamera.eulerAngles = new Vector3(kamera.eulerAngles.x, Cislo(1), kamera.eulerAngles.z);
				break;
			// Najdi returns null for an unknown name, and ?. then skips the send. An optional
			// fourth word is parsed as a bool and passed on, as in "click Tutorial SkipTutorial
			// true"; without it the method gets null.
			case "click": Najdi(s[1])?.SendMessage(s[2], s.Length > 3 ? bool.Parse(s[3]) : null); break;
			case "slide":
				// The value is set before the listed calls run, so their receivers read the new
				// value. For example, "slide VerticalFreeLook 1.7" sets 1.7, then runs "click GUI
				// Citlivost false" and "click Tutorial VerticalHorSlider false".
				Najdi(s[1]).GetComponent<Slider>().value = Cislo(2);
				foreach(var volani in slidery[s[1]]){
					Prikaz("click " + volani);
				}
				break;
			case "enter":
				var trigger = Najdi(s[1]);
				var collider = Najdi(s[2]).GetComponent<Collider>();
				// OnTriggerEnter is sent only when the trigger object is active and the second
				// object has a Collider.
				if(trigger.activeInHierarchy && collider != null){
					trigger.SendMessage("OnTriggerEnter", collider);
				}
				break;
			case "destroy": UnityEngine.Object.Destroy(Najdi(s[1])); break;
			case "setint": PlayerPrefs.SetInt(s[1], int.Parse(s[2])); break;
			case "setfloat": PlayerPrefs.SetFloat(s[1], Cislo(2)); break;
			case "show": Ukaz(); break;
			default: Console.WriteLine("unknown command: " + radek); break;
		}
	}

	/// <summary>The object of that name, shown or hidden.</summary>
	static GameObject Najdi(string jmeno){
		// Passing true includes hidden objects; with duplicate names the first one found wins.
		var obj = UnityEngine.Object.FindObjectsOfType<GameObject>(true).FirstOrDefault(o => o.name == jmeno);
		if(obj == null){
			Console.WriteLine("no object " + jmeno);
		}
		return obj;
	}

	static void Ukaz(){
		// Each loaded scene is listed, joined by " + ", so two names appear while the shop scene
		// is loaded on top.
		var sceny = Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name);
		Console.WriteLine(FormattableString.Invariant($"scene {string.Join(" + ", sceny)}, time {Time.time:0.00}, timeScale {Time.timeScale}, sound {AudioListener.volume}"));
		// Without the true argument, only objects active in the hierarchy are listed.
		foreach(var o in UnityEngine.Object.FindObjectsOfType<GameObject>()){
			var r = "  " + o.name;
			if(o.GetComponent<Text>() is Text t) r += " \"" + t.text + "\"";
			if(o.GetComponent<Slider>() is Slider sl) r += " slider " + sl.value.ToString(CultureInfo.InvariantCulture);
			if(o.GetComponent<Toggle>() is Toggle tg) r += tg.isOn ? " on" : " off";
			// Images and canvases are mentioned only when disabled, and positions only when not at
			// the origin.
			if(o.GetComponent<Image>() is Image im && !im.enabled) r += " image hidden";
			if(o.GetComponent<Canvas>() is Canvas cv && !cv.enabled) r += " canvas hidden";
			if(o.GetComponent<Camera>() is Camera c) r += (c.enabled ? "" : " off") + " far clip " + c.farClipPlane.ToString(CultureInfo.InvariantCulture);
			if(o.GetComponent<AudioSource>() is AudioSource a) r += " volume " + a.volume.ToString(CultureInfo.InvariantCulture) + (a.isPlaying ? " playing" : "");
			if(o.GetComponent<Animation>() is Animation an && an.isPlaying) r += " animation playing";
			var p = o.transform.position;
			if(p.x != 0 || p.y != 0 || p.z != 0) r += " at " + p;
			Console.WriteLine(r);
		}
		Console.WriteLine("saved: " + string.Join(", ", cela.Select(k => k + " " + PlayerPrefs.GetInt(k))
			.Concat(desetinna.Select(k => k + " " + PlayerPrefs.GetFloat(k).ToString(CultureInfo.InvariantCulture)))));
	}
}
