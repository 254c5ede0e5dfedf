using UnityEngine;

/// <summary>
/// A note; guiskript.TahnoutPakou shows texxt in the note panel.
/// </summary>
public class SkriptNaText : MonoBehaviour {
	public string texxt;
}
