/*
 * Shows a slider value as a whole percentage on the attached Text, so 0.456 becomes 46%.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(UnityEngine.UI.Text))]
public class ShowSliderValue : MonoBehaviour 
{
	public void UpdateLabel (float value) 
	{
		Text myText = GetComponent<Text>();
		if (myText != null) 
		{
			myText.text = Mathf.RoundToInt (value * 100) + "%";
		}
	}
}
