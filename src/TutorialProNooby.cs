/*
 * Runs a scripted beginner tutorial as a chain of coroutines, StartTutorial through
 * StartTutorial5, while TypeText types each instruction into tutText one letter at a time. The
 * chain waits on shared state: nextBool, which Update sets when Next is pressed; the enable flags,
 * which Update, VerticalHorSlider or the coroutines' own input checks set; and TextAdd against
 * countText, which decides when NextButton appears. StartTutorial does not start the next step
 * itself. It sets enable[0], and Update starts StartTutorial2 once the vertical look input and the
 * camera rotation pass its check. After that, each coroutine starts the next one when it ends. An
 * instance with CancelTrigger set runs none of this and only opens the skip window when the player
 * enters its trigger. Finishing or confirming a skip stores TutorialNoob = 1 in PlayerPrefs, and
 * Start, Update and OnTriggerEnter then do nothing on later runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;

public class TutorialProNooby : MonoBehaviour {
	/// <summary>
	/// Played once for every typed letter through audio, which Start fetches only on the tutorial
	/// instance; TypeText checks audio before playing.
	/// </summary>
	public AudioClip sound;
	AudioSource audio;
	/// <summary>
	/// Pulse flashes this image by toggling enabled, and a finished camera step switches it off.
	/// </summary>
	public Image touchpad;
	/// <summary>
	/// Finger hint: the Animator's FingerAction integer picks the gesture, with 0 between hints,
	/// and the hint's parent is moved onto one of the Finger* transforms below.
	/// </summary>
	public GameObject ruka;
	float camInputY, camInputX;
	/// <summary>
	/// Step flags indexed 0 to 9, so the array needs at least ten entries; 1 and 2 are raised while
	/// a menu is awaited, and 3 to 9 are cleared before a step and raised once the player does it.
	/// </summary>
	public bool[] enable;
	/// <summary>
	/// GUI[0] and GUI[1] are polled for activeSelf after the gearwheel and Options hints, so at
	/// least two entries are needed.
	/// </summary>
	public GameObject[] GUI;
public GameObject Cam;
public guiskript GUISkript;
	public GameObject PulseMiddle;
	public GameObject NextButton;
	public GameObject SkipButton;
	public GameObject SkipButtonWindow;
	/// <summary>
	/// Added after a one-frame yield per letter; WaitForSeconds runs on scaled time, so typing
	/// stalls while the skip window holds timeScale at 0.001.
	/// </summary>
	public float letterPause = 0.05f;
	
	/// <summary>
	/// Screen spots that the finger hint's parent is moved to, one for each gesture.
	/// </summary>
	public Transform FingerClicked_pause;
	public Transform FingerClicked_options;
	public Transform FingerClickedAttack;
	public Transform FingerClickedBow;
	public Transform FingerClickedClimbUp;
	public Transform FingerClickedShuriken;
	public Transform FingerClickedSword;
	public Transform FingerMoveLeft;
	public Transform FingerMoveUp;
	public Transform FingerSliderHor;
	public Transform FingerSliderVertical;

	/// <summary>
	/// Each wait loop clears this before it starts polling, so a Next press from an earlier step
	/// does not carry over.
	/// </summary>
	public bool nextBool;
	/// <summary>
	/// Always the live link of the self-restarting Pulse chain, so stopping it ends the flashing.
	/// </summary>
	Coroutine LastPulse;
	/// <summary>
	/// Holds the typing coroutine that TypeText stops when a new message starts.
	/// </summary>
	Coroutine LastTypeText;

	/// <summary>
	/// Marks the trigger-only instance; Start and Update return at once when it is set.
	/// </summary>
	public bool CancelTrigger = false;
	bool skip;
	
	void OnTriggerEnter (Collider other){
		if(skip || PlayerPrefs.GetInt("TutorialNoob") == 1){
			return;
		}
		
		// The player's transform is kept so that closing the skip window can move the hero back to
		// startPosition.
		if(CancelTrigger && other.CompareTag("Player")){
			Player = other.transform;
			SkipTutorial(false);
		}
	}
	
	void Start(){
		if(CancelTrigger){
			return;
		}
		if(PlayerPrefs.GetInt("TutorialNoob") == 1){
			skip = true;
			SkipButton.SetActive(false);
			return;
		}
		// The text set up in the scene is moved into message and the label is cleared;
		// StartTutorial replaces message before anything is typed.
		message = tutText.text;
		tutText.text = String.Empty;
		
		audio = GetComponent<AudioSource>();
		StartCoroutine(StartTutorial());
	}
	
	/// <summary>
	/// akce true ends the tutorial for good; akce false toggles the confirmation window.
	/// </summary>
	public void SkipTutorial(bool akce){
		if(akce){
			// StopAllCoroutines ends the step chain, the typing and Pulse together; timeScale goes
			// back to 1 because opening the window lowered it.
			StopAllCoroutines();
			skip = true;
			tutText.gameObject.SetActive(false);
			ruka.SetActive(false);
			SkipButton.SetActive(false);
			SkipButtonWindow.SetActive(false);
			NextButton.SetActive(false);
			touchpad.enabled = false;
			Time.timeScale = 1;
			audio.enabled = false;
			enabled = false;
			PlayerPrefs.SetInt("TutorialNoob", 1);
		} else {
			// The first call opens the window and slows scaled time to 0.001, which also stalls
			// every pending WaitForSeconds; the second call closes it.
			if(!SkipButtonWindow.activeSelf){
				SkipButtonWindow.SetActive(true);
				Time.timeScale = 0.001f;
			} else {
				// Player is set only in OnTriggerEnter, so a close without an earlier trigger
				// entry leaves the hero where it is.
				if(Player != null){
					Player.position = startPosition.position;
				}
				
				SkipButtonWindow.SetActive(false);
				Time.timeScale = 1;
			}
		}
	}

	IEnumerator StartTutorial () {
		yield return new WaitForSeconds(0.5f);
		SkipButton.SetActive(true);
		
		message = "Welcome to tutorial!!!";		
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(4);
		
		message = "Fistly you will learn how to use camera.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		
		// Wait for Next: yielding a bool just waits one frame, and NextButton appears after 80% of
		// the letters; for "Welcome to tutorial!!!" (22 letters), 0.8 × 22 = 17.6, so it appears
		// at letter 18.
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
			message = "Touch screen and lightly move your finger on the flashing touchpad area so the hero looks up.";
			LastTypeText = StartCoroutine(TypeText());
	
		yield return new WaitForSeconds(5);

		LastPulse = StartCoroutine(Pulse());																					

		ruka.GetComponent<Animator>().SetInteger("FingerAction", 1);
		ruka.transform.parent.position = FingerMoveUp.position;
		NextButton.SetActive(false);
		// Hands control to Update, which watches the look input and starts StartTutorial2.
		enable[0] = true;
	
	}
	
	IEnumerator StartTutorial2(){
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		// Ends the touchpad flashing started in StartTutorial.
		if(LastPulse != null){
			StopCoroutine(LastPulse);
		}
		message = "Congratulations, you can look up and you can also look down by dragging your finger down.";
			LastTypeText = StartCoroutine(TypeText());
	
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
	
			message = "In the options you can change sensitivity using vertical sensitivity.";
			LastTypeText = StartCoroutine(TypeText());
	
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}

		message = "Press the gearwheel.";
			LastTypeText = StartCoroutine(TypeText());

		enable[1] = true;
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 2);
		ruka.transform.parent.position = FingerClicked_pause.position;
		
		// Ends when GUI[0] turns active, or earlier if something else clears enable[1].
		while(enable[1] && !GUI[0].activeSelf){
			yield return GUI[0].activeSelf;
		}
		
		Time.timeScale = 1;
		enable[1] = false;																																						

		ruka.GetComponent<Animator>().SetInteger("FingerAction", 3);
		ruka.transform.parent.position = FingerClicked_options.position;
		
		message = "Now press Options.";
			LastTypeText = StartCoroutine(TypeText());
		
		enable[2] = true;
		while(enable[2] && !GUI[1].activeSelf){
			yield return GUI[1].activeSelf;
		}
			
		enable[2] = false;
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		message = "And now try to change the slider vertical sensitivity to set the sensitivity for vertical camera control.";
			LastTypeText = StartCoroutine(TypeText());
		
		// enable[3] stays true for the 7-second wait, so VerticalHorSlider ignores slider moves
		// until it is cleared below.
		enable[3] = true;
		
		yield return new WaitForSeconds(7);
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 4);
		ruka.transform.parent.position = FingerSliderVertical.position;
		
		enable[3] = false;
		// VerticalHorSlider raises enable[3] when the saved vertical value is no longer 1.3.
		while(!enable[3]){
			yield return enable[3];
		}
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		yield return new WaitForSeconds(1);
			
		message = "Congratulations, You can change the sensitivity setting of the vertical camera.";
			LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(2);
		
		GUISkript.pauseGame();
		
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}																																														

		// StartTutorial3 runs up to its first yield before enable[3] is cleared on the next line.
		StartCoroutine(StartTutorial3());

		enable[3] = false;

	}
IEnumerator StartTutorial3(){
	
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		yield return new WaitForSeconds(0.5f);
		
		message = "Now you are going to learn how to control the horizontal camera";
			LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 11);
		ruka.transform.parent.position = FingerMoveLeft.position;
		
		
		message = "Put your finger anywhere on the flashing area of a touchpad. Try to turn the camera about 180° degrees.";
		LastTypeText = StartCoroutine(TypeText());
		LastPulse = StartCoroutine(Pulse());
	// Camera yaw is checked only after a 5-second wait; 176° passes (|176 − 180| = 4 < 5), but
	// 175° does not.
	enable[4] = false;
	yield return new WaitForSeconds(5f);
	while(!enable[4]){
			if(myApproximation(Cam.transform.eulerAngles.y, 180, 5)){
				
				enable[4] = true;
				
				touchpad.enabled = false;
				
				NextButton.SetActive(false);
				
			}
			yield return enable[4];
		}
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		
		message = "Congratulations, you can turn around.";
		// The flashing keeps switching the touchpad back on until it is stopped here.
		if(LastPulse != null){
			StopCoroutine(LastPulse);
		}
		LastTypeText = StartCoroutine(TypeText());
		
		
		yield return new WaitForSeconds(3);
		
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}	
		
		message = "You can change the sensitivity of horizontal camera in Options. Press gearwheel.";
		LastTypeText = StartCoroutine(TypeText());
		
		
		yield return new WaitForSeconds(6);

		enable[1] = true;
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 2);
		ruka.transform.parent.position = FingerClicked_pause.position;
		
		while(enable[1] && !GUI[0].activeSelf){
			yield return GUI[0].activeSelf;
		}
		Time.timeScale = 1;
		enable[1] = false;																																						

		ruka.GetComponent<Animator>().SetInteger("FingerAction", 3);
		ruka.transform.parent.position = FingerClicked_options.position;
		
		message = "Now press Options.";
		LastTypeText = StartCoroutine(TypeText());
		
		
		enable[2] = true;
		while(enable[2] && !GUI[1].activeSelf){
			yield return GUI[1].activeSelf;
		}
		
		enable[2] = false;
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		message = "And now try to change the slider of horizontal sensitivity to set the sensitivity for horizontal camera control.";
		LastTypeText = StartCoroutine(TypeText());
		
		
		yield return new WaitForSeconds(5);
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 5);
		ruka.transform.parent.position = FingerSliderHor.position;
		
		// Unlike the vertical step, enable[5] is cleared straight away, and VerticalHorSlider
		// raises it once the horizontal value is no longer 1.3.
		enable[5] = false;
		while(!enable[5]){
			yield return enable[5];
		}
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		yield return new WaitForSeconds(1);
			
		message = "Congratulations, You can change the sensitivity setting of the horizontal camera.";
		
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(2);
		GUISkript.pauseGame();
		
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		// StartTutorial4 runs up to its first yield before enable[5] is cleared below.
		StartCoroutine(StartTutorial4());

		enable[5] = false;

}

IEnumerator StartTutorial4(){

		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		yield return new WaitForSeconds(0.5f);
		
		message = "Now you will learn how to walk.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "On the left side of the screen, you see a gold ring that serves as a two-way joystick.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "For the walk in forward push the upper edge of the ring.";
		LastTypeText = StartCoroutine(TypeText());
	
		// The directional highlights live on the VariableManager component of the GUISkript
		// object.
		GUISkript.GetComponent<VariableManager>().Pulse_Up.SetActive(true);
		
		enable[6] = false;
		while(!enable[6]){
			// GetButtonDown is true only on the frame of the press, so the flag is checked on
			// every frame.
			if(ETCInput.GetButtonDown("Up")){
				enable[6] = true;
			}
			yield return enable[6];
		}
		
		GUISkript.GetComponent<VariableManager>().Pulse_Up.SetActive(false);
		
		yield return new WaitForSeconds(2);
		
		message = "Now you can walk forward. Try go back by pushing the lower edge of the ring.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		
		GUISkript.GetComponent<VariableManager>().Pulse_Down.SetActive(true);
		
		enable[7] = false;
		while(!enable[7]){
			if(ETCInput.GetButtonDown("Down")){
				enable[7] = true;
			}
			yield return enable[7];
		}
		
		GUISkript.GetComponent<VariableManager>().Pulse_Down.SetActive(false);
		
		yield return new WaitForSeconds(2);
		message = "Next try to push the left or right side of the ring.";
		LastTypeText = StartCoroutine(TypeText());
		enable[8] = false;
		GUISkript.GetComponent<VariableManager>().Pulse_Left.SetActive(true);
	GUISkript.GetComponent<VariableManager>().Pulse_Right.SetActive(true);
		while(!enable[8]){
			// Either side completes the step; both highlights are lit and turned off together.
			if(ETCInput.GetButtonDown("Left") || ETCInput.GetButtonDown("Right")){
				enable[8] = true;
			}
			yield return enable[8];
		}
		
		GUISkript.GetComponent<VariableManager>().Pulse_Left.SetActive(false);
		GUISkript.GetComponent<VariableManager>().Pulse_Right.SetActive(false);
		
		yield return new WaitForSeconds(2);
		
		message = "Congratulations, now you can control the hero by the arrows.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "Use the arrows to control the hero when climbing houses etc.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "If you pull a bow or a sword you. can use the arrows to make a rolls to escape before the enemy.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "If the control by arrows doesn't suit, you can also use the joystick for the movement..";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "In the middle of the ring is a symbol. You can walk through the center of the ring (symbol) if you drag the center on the side.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		enable[9] = false;
		PulseMiddle.SetActive(true);
		while(!enable[9]){
			// Counts only beyond ±0.3 on either axis; a value of exactly 0.3 does not count.
			if(ETCInput.GetAxis("Horizontal") > 0.3f || ETCInput.GetAxis("Vertical") > 0.3f || ETCInput.GetAxis("Vertical") < -0.3f || ETCInput.GetAxis("Horizontal") < -0.3f){
				enable[9] = true;
			}
			
			
			yield return enable[9];
		}
		PulseMiddle.SetActive(false);
		
		yield return new WaitForSeconds(2);
		
		message = "Congratulations, now you know how walk by the joystick.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(5f);
		
		// No Next wait here; the chain moves on after the fixed 5 seconds.
		StartCoroutine(StartTutorial5());
		
	}
	
IEnumerator StartTutorial5(){

		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		yield return new WaitForSeconds(0.5f);
		
		message = "Use the sword symbol to pull your weapon.";
		LastTypeText = StartCoroutine(TypeText());
		
		// Each hint in this part only points at a button; a Next press alone moves on.
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 6);
		ruka.transform.parent.position = FingerClickedSword.position;
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "Use shuriken symbol to throw shurikens if you have them.";
		LastTypeText = StartCoroutine(TypeText());
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 7);
			ruka.transform.parent.position = FingerClickedShuriken.position;

		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "Use bow to draw your weapon and shoot on long distances if you have an arrows.";
		LastTypeText = StartCoroutine(TypeText());
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 8);
		ruka.transform.parent.position = FingerClickedBow.position;
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "If you have a bow you can aim and zoom.";
		LastTypeText = StartCoroutine(TypeText());
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "Do attack by using a crossed swords. You can press or hold this symbol for attack.";
		LastTypeText = StartCoroutine(TypeText());

		ruka.GetComponent<Animator>().SetInteger("FingerAction", 9);
		ruka.transform.parent.position = FingerClickedAttack.position;
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		message = "Use the arrow to climb up when you get closer to climbing objects.";
		LastTypeText = StartCoroutine(TypeText());
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 10);
		ruka.transform.parent.position = FingerClickedClimbUp.position;
		
		yield return new WaitForSeconds(3);
		nextBool = false;
		while(!nextBool){
			if(TextAdd >= countText * 0.8){
				NextButton.SetActive(true);
			}
			yield return nextBool;
		}
		
		ruka.GetComponent<Animator>().SetInteger("FingerAction", 0);
		
		message = "Congratulations, You finished the tutorial for beginners. You can continue the game..";
		LastTypeText = StartCoroutine(TypeText());
		
		// The last message stays for 10 scaled seconds before the tutorial UI is hidden.
		yield return new WaitForSeconds(10f);
		tutText.gameObject.SetActive(false);
		ruka.SetActive(false);
		SkipButton.SetActive(false);
		NextButton.SetActive(false);
		// skip stops Update, and the stored key stops later scenes from starting the tutorial.
		skip = true;
		PlayerPrefs.SetInt("TutorialNoob", 1);
		
	}
	
	void Update(){
		// Nothing is polled on the trigger instance or once the tutorial is finished or skipped.
		if(CancelTrigger || skip || PlayerPrefs.GetInt("TutorialNoob") == 1){
			return;
		}
		camInputY = ETCInput.GetAxis("VerticalFreeLook");	
		camInputX = ETCInput.GetAxis("HorizontalFreeLook");
		if(camInputY <= -0.5f){
				
				// localRotation.x is the quaternion's x component, not an angle in degrees, so the
				// test only checks its sign.
				if(Cam.transform.localRotation.x <= 0 && enable[0]){
					// The flag is cleared before StartTutorial2 starts, so a held input starts it
					// only once.
					enable[0] = false;
					
					StartCoroutine(StartTutorial2());
					
					touchpad.enabled = false;
					
				}
			}
		// This is the only place nextBool is set, so every wait-for-Next loop depends on Update
		// running.
		if(ETCInput.GetButtonDown("Next")){
			nextBool = true;
		}
	}
	
	/// <summary>
	/// Strict comparison: a difference equal to tolerance fails.
	/// </summary>
	bool myApproximation(float a, float b, float tolerance){
		return Mathf.Abs(a - b) < tolerance;
	}
	
	/// <summary>
	/// UI callback for the sensitivity sliders: akce false is vertical (enable[3]), true is
	/// horizontal (enable[5]). A step counts only when the saved value differs from 1.3.
	/// </summary>
	public void VerticalHorSlider(bool akce){
		// The value is read back from PlayerPrefs, so the slider must save before this callback
		// for the change to count.
		if(!akce && PlayerPrefs.GetFloat("VerticalFreeLook") != 1.3f && !enable[3]){
			enable[3] = true;
		} else {if(akce && PlayerPrefs.GetFloat("HorizontalFreeLook") != 1.3f && !enable[5])
			enable[5] = true;}
		
	}
	
	/// <summary>
	/// Text that TypeText will type; the coroutines set it before each StartCoroutine(TypeText()).
	/// </summary>
	string message;
	public Text tutText;
	public Transform startPosition;
	/// <summary>
	/// Set only by OnTriggerEnter on the trigger instance.
	/// </summary>
	Transform Player;
	
	IEnumerator TypeText () {
		
		tutText.text = String.Empty;

		NextButton.SetActive(false);
		

	
		TextAdd = 0;
		
		// StartCoroutine runs this body up to its first yield before the caller assigns
		// LastTypeText, so this stops the previous message's typing, not this one.
		if(LastTypeText != null){
			StopCoroutine(LastTypeText);
		}
	
		// countText and TextAdd give the coroutines' 80% test for showing NextButton.
		countText = message.Length;
		foreach (char letter in message) {
			tutText.text += letter;
			if (audio) audio.PlayOneShot(sound);
			TextAdd++;
			// Each letter waits one frame plus letterPause seconds.
			yield return 0;
			yield return new WaitForSeconds (letterPause);
		}
	}
 		/// <summary>
 		/// Length of the current message, and the number of letters typed so far.
 		/// </summary>
 		int countText;
	int TextAdd;
	
	IEnumerator Pulse(){
	
		touchpad.enabled = false;
		yield return new WaitForSeconds(0.5f);
		touchpad.enabled = true;
		yield return new WaitForSeconds(0.5f);
		// The new link runs to its first yield before LastPulse is assigned, so LastPulse always
		// points at the running link.
		LastPulse = StartCoroutine(Pulse());
	}
}
