using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;				//Pour les fichiers

public class SettingsButtonScript : MonoBehaviour
{

	public GameObject settingsCodePopupWindow;
	public GameObject settingsCodeStarText;
	private string enteredPassCode;
	private string PASSCODE = "4284";

	/// <summary>
	/// Shows the pop up window requesting the pass to open settings
	/// </summary>
	public void OnSettingsButtonClick()
	{
		// Each opening starts a fresh entry, so digits from an earlier attempt are not carried
		// over.
		enteredPassCode = string.Empty;
		settingsCodeStarText.GetComponent<Text>().text = string.Empty;
		settingsCodePopupWindow.SetActive(true);
	}

	/// <summary>
	/// Adds the clicked number to the code entered. If the entered code is correct, hide the requesting window pass and change scene for settings scene..
	/// </summary>
	/// <param name="num">Number.</param>
	public void OnCodeNumberClick(string num)
	{
		enteredPassCode += num;
		// Shows one star per digit without revealing the digits.
		settingsCodeStarText.GetComponent<Text>().text += "*";

		// Checked after every digit, and only an exact match opens settings. Extra digits can only
		// be cleared by reopening the pop-up.
		if(enteredPassCode == PASSCODE)
		{
			settingsCodePopupWindow.SetActive(false);
			openSettings ();
		}
	}

	/// <summary>
	/// Action for the cancel button : hides window
	/// </summary>
	public void closeSettingsCodePopupWindow()
	{
		settingsCodePopupWindow.SetActive(false);
	}

	/// <summary>
	/// Change the scene for the settings scene/menu
	/// </summary>
	public void openSettings()
	{
		// The session end is traced before leaving for the menu scene.
		Trace.ajouterEvt ("Fin Session "+PlayerPrefs.GetString("sessionId"), "Clic sur parametres");
		SceneManager.LoadScene("menu");
	}
}
