// Stand-in for the NGUI interface kit: the widgets that src/ uses, holding their state; nothing is drawn.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	float value = 1;
	/// <summary>Kept within 0..1, as the callers' alpha&lt;1 checks beside their endless += imply.</summary>
	public float alpha { get { return value; } set { this.value = Math.Clamp(value, 0, 1); } }
}

public class UILabel : MonoBehaviour
{
	public string text = "";
	public UIFont font = new UIFont();
}

public class UIFont : MonoBehaviour
{
	public enum SymbolStyle { None }

	/// <summary>One unit a character, one line high.</summary>
	public Vector2 CalculatePrintedSize(string text, bool encoding, SymbolStyle symbolStyle) { return new Vector2(text.Length, 1); }
}

public class UISprite : MonoBehaviour {}

public class UICheckbox : MonoBehaviour { public bool isChecked; }
