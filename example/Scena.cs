/*
 * Postav creates, for a scene name, the objects and script fields that the game's scripts expect,
 * and wires them into guiskript, VariableManager and the tutorial scripts. O makes a named object
 * in a chosen active state, K adds one component to a new object, and Pole makes numbered arrays
 * with chosen indices hidden. The combat tutorial returns early, so it lacks the beginner
 * tutorial, the skip and trigger zones, and the shuriken.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes, built in code as the editor would have saved them: each object is named after the
/// field that holds it, with its index for arrays. "shop" is empty.
/// </summary>
public static class Scena {
	/// <summary>
	/// With zobrazen false, the object starts hidden through SetActive.
	/// </summary>
	static GameObject O(string jmeno, bool zobrazen = true){
		var obj = new GameObject(jmeno);
		obj.SetActive(zobrazen);
		return obj;
	}

	/// <summary>
	/// Returns the component rather than the object; callers use .gameObject where they need the
	/// object.
	/// </summary>
	static T K<T>(string jmeno, bool zobrazen = true) where T : Component, new(){
		return O(jmeno, zobrazen).AddComponent<T>();
	}

	/// <summary>
	/// Each index listed in skryte starts hidden. For example, Pole("tlacitka", 6, 3) makes
	/// tlacitka[0] to tlacitka[5] with only tlacitka[3] hidden; indices outside 0..pocet-1 change
	/// nothing.
	/// </summary>
	static GameObject[] Pole(string jmeno, int pocet, params int[] skryte){
		var pole = new GameObject[pocet];
		for(int i = 0; i < pocet; i++){
			pole[i] = O(jmeno + "[" + i + "]", System.Array.IndexOf(skryte, i) < 0);
		}
		return pole;
	}

	public static void Postav(string nazev){
		if(nazev == "shop"){
			return;
		}
		var GUI = O("GUI");
		GUI.AddComponent<Canvas>();
		GUI.AddComponent<AudioSource>();
		var vm = GUI.AddComponent<VariableManager>();
		var g = GUI.AddComponent<guiskript>();
		K<Image>("CrosHair").tag = "CrosHair";
		K<AudioSource>("Music");
		var kamera = K<Camera>("Main Camera");
		// The MainCamera tag is what Camera.main looks up, so the "turn" command and the far-clip
		// checks reach this camera.
		kamera.tag = "MainCamera";
		var hrac = O("Player");
		hrac.tag = "Player";
		hrac.AddComponent<Collider>();
		hrac.AddComponent<HeroCtrl>().GUISkript = g;
		// The player starts at x 10; the skip trigger test expects x 1, the startPosition set
		// below, after the player is put back.
		hrac.transform.position = new Vector3(10, 0, 4);

		g.tlacitka = Pole("tlacitka", 6, 3);
		g.dalsiToasty = Pole("dalsiToasty", 6);
		// All five start hidden; index 4 is the hint and index 0 the pause panel.
		g.dalsiToasty2 = Pole("dalsiToasty2", 5, 0, 1, 2, 3, 4);
		g.casLabel2 = K<Text>("casLabel2");
		g.loadingUI = K<Slider>("loadingUI", false);
		g.VerticalFreeLook = K<Slider>("VerticalFreeLook");
		g.HorizontalFreeLook = K<Slider>("HorizontalFreeLook");
		g.sightOfview = K<Slider>("sightOfview");
		// Options[1] starts hidden, so options page 0 shows first.
		g.Options = Pole("Options", 2, 1);
		g.CheckboxBloom = K<Toggle>("CheckboxBloom");
		// Starts on; after saved settings are applied, the test expects it off.
		g.CheckboxBloom.isOn = true;
		g.xpBar = K<Slider>("xpBar");
		g.xpBar.gameObject.AddComponent<Animation>();
		g.xpLevel = K<Text>("xpLevel");
		g.attack = O("attack");
		g.TlacitkoNaSwitch = O("TlacitkoNaSwitch");
		var paka = O("paka");
		paka.AddComponent<skriptNaPaky>();
		g.ObjPaky = O("ObjPaky");
		// Parenting puts skriptNaPaky on the root of ObjPaky, where the count of pulls is kept.
		g.ObjPaky.transform.parent = paka.transform;
		g.ObjPaky.AddComponent<Animation>();
		g.ObjPaky.AddComponent<AudioSource>();
		g.ObjPaky.AddComponent<Collider>();
		if(nazev == "1_Hradek"){
			// At the castle the player stands by a note rather than a lever.
			var zapisek = O("zapisek");
			zapisek.AddComponent<SkriptNaText>().texxt = "The key lies under the stone.";
			// At the castle, guiskript's ObjPaky points at the note instead; the lever object is
			// still built but no longer referenced from guiskript.
			g.ObjPaky = zapisek;
		}
		g.textVgui = K<Text>("textVgui", false).gameObject;
		g.shopButton = O("shopButton");
		g.shopObj = Pole("shopObj", 2);
		g.mapaObj = O("mapaObj", false);
		g.coinLabel = K<Text>("coinLabel");

		vm.NejsouSipy = O("NejsouSipy");
		vm.SipyText = K<Text>("SipyText").gameObject;
		vm.SipTarget = O("SipTarget");
		vm.SipKamera = O("SipKamera");
		vm.CinematicCanvas = O("CinematicCanvas");
		vm.ClimbButt = O("ClimbButt");
		vm.ClimbGui = O("ClimbGui");
		vm.Tips = O("Tips");
		vm.Pulse_Up = O("Pulse_Up", false);
		vm.Pulse_Down = O("Pulse_Down", false);
		vm.Pulse_Left = O("Pulse_Left", false);
		vm.Pulse_Right = O("Pulse_Right", false);
		vm.GoldText = K<Text>("GoldText");
		vm.Zivoty = K<Text>("Zivoty");
		vm.TextShuricken = K<Text>("TextShuricken");

		// All seven task objects start hidden; at load, the saved level decides which one is
		// shown.
		O("ukoly").AddComponent<ukoly>().obj = Pole("obj", 7, 0, 1, 2, 3, 4, 5, 6);

		// The combat tutorial stops here, before the beginner tutorial, the skip trigger, the
		// trigger zone and the shuriken are made.
		if(nazev == "0_Combat tutorial"){
			var ts = O("tutorialShoot").AddComponent<tutorialShoot>();
			ts.Akce = Pole("Akce", 3, 0, 2);
			ts.Akce2 = Pole("Akce2", 5, 0);
			// The second Akce2 object carries an untagged camera, so Camera.main still finds Main
			// Camera.
			ts.Akce2[1].AddComponent<Camera>();
			ts.Akce3 = Pole("Akce3", 3, 0);
			ts.hlida = Pole("hlida", 6);
			ts.Tips = Pole("Tips", 6, 2, 3, 4, 5);
			return;
		}

		var t = K<TutorialProNooby>("Tutorial");
		t.gameObject.AddComponent<AudioSource>();
		g.tutorial = t.gameObject;
		t.enable = new bool[10];
		// The tutorial's GUI list holds the pause panel and options page 1.
		t.GUI = new GameObject[]{g.dalsiToasty2[0], g.Options[1]};
		t.Cam = kamera.gameObject;
		t.GUISkript = g;
		t.sound = new AudioClip();
		t.touchpad = K<Image>("touchpad");
		t.ruka = O("ruka");
		t.ruka.AddComponent<Animator>();
		t.ruka.transform.parent = O("prst").transform;
		t.PulseMiddle = O("PulseMiddle", false);
		t.NextButton = O("NextButton", false);
		t.SkipButton = O("SkipButton", false);
		t.SkipButtonWindow = O("SkipButtonWindow", false);
		t.tutText = K<Text>("tutText");
		t.tutText.text = "Tutorial";
		t.startPosition = O("startPosition").transform;
		t.startPosition.position = new Vector3(1, 0, 1);
		int misto = 0;
		// Each public field whose name starts with "Finger" gets its own object, at x 1, 2, 3 and
		// so on, in the order GetFields returns them.
		foreach(var pole in typeof(TutorialProNooby).GetFields()){
			if(pole.Name.StartsWith("Finger")){
				var prst = O(pole.Name).transform;
				prst.position = new Vector3(++misto, 2, 0);
				pole.SetValue(t, prst);
			}
		}

		// A second TutorialProNooby marked CancelTrigger shares the tutorial's skip window and
		// start position.
		var st = O("SkipTrigger").AddComponent<TutorialProNooby>();
		st.CancelTrigger = true;
		st.SkipButtonWindow = t.SkipButtonWindow;
		st.startPosition = t.startPosition;

		var tt = O("TutorialTrigger").AddComponent<TutorialTriggers>();
		tt.objekty = Pole("objekty", 2);
		// When the player enters, the test expects objekty[0] hidden and objekty[1] shown,
		// matching false and true here.
		tt.volba = new bool[]{false, true};
		tt.GUIskript = g;

		var shuriken = O("shuriken");
		// This tag, like the Player tag, sets off the trigger zone.
		shuriken.tag = "shurikenHozenej";
		shuriken.AddComponent<Collider>();
	}
}
