/*
 * Holds scene references that other scripts reach through GetComponent; TutorialProNooby turns the
 * Pulse_Up, Pulse_Down, Pulse_Left and Pulse_Right highlights on and off during its walking steps.
 */
using UnityEngine;
using UnityEngine.UI;
public class VariableManager : MonoBehaviour {
	public GameObject NejsouSipy;
	public GameObject SipyText;
	public GameObject SipTarget;
	public GameObject SipKamera;
	public GameObject CinematicCanvas;
	
	public GameObject ClimbButt;
	public GameObject ClimbGui;
	public GameObject Tips;
		public GameObject Pulse_Up;
	public GameObject Pulse_Down;
	public GameObject Pulse_Left;
	public GameObject Pulse_Right;
	public Text GoldText;
	public Text Zivoty;
	public Text TextShuricken;
}
