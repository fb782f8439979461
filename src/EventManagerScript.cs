/*
 * Drives the menu screen. Start restores a session identifier and fills four dropdowns from
 * GameModeManager's name dictionaries, selecting each saved choice, and each dropdown handler
 * writes the chosen label back through GameModeManager. The two calibration buttons stay disabled
 * until Update first sees more than one touch at once, and then they stay enabled. Other handlers
 * load the grid or calibration scene, delete saved calibrations, clear saved scores or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;

public class EventManagerScript : MonoBehaviour
{
    public RectTransform MainPanelRectTransform;
    public InputField sessionId;
    public Button PlayButton;
    public Button CheckCalibrationButton;
    public Button Calibration;
    public Button DeleteCurrentCalibrationButton;
    public Button DeleteAllCalibrationsButton;
    public Dropdown InteractionTypeDropdown;
    public Dropdown NavigationTypeDropdown;
    public Dropdown GameModeDropdown;
    public Dropdown AideVisuelleCodeTypeDropdown;
    private Vector3 _initialPosition;
    private Vector3 _wantedPosition;
    /// <summary>
    /// Latches to true on the first multi-touch frame; nothing resets it while this script lives.
    /// </summary>
    private bool multiTouches;


    private void Update()
    {
        // The flag is tested first, so the buttons are updated only on the first multi-touch
        // frame.
        if(!multiTouches && Input.touchCount > 1)
        {
            multiTouches = true;
            UpdateButtonStates();
        }
    }
    private void Start()
    {
        identifierSession();
        UpdateButtonStates();

        InteractionTypeDropdown.options = GameModeManager.InteractionTypeNameDictionary.Keys.ToList().ConvertAll(input => new Dropdown.OptionData(input));
        // The selection is the saved label's position in the dictionary's key list; a label that
        // is not among the keys gives -1.
        InteractionTypeDropdown.value = GameModeManager.InteractionTypeNameDictionary.Keys.ToList().IndexOf(GameModeManager.CurrentInteractionTypeValue);
        NavigationTypeDropdown.options = GameModeManager.NavigationTypeNameDictionary.Keys.ToList().ConvertAll(input => new Dropdown.OptionData(input));
        NavigationTypeDropdown.value = GameModeManager.NavigationTypeNameDictionary.Keys.ToList().IndexOf(GameModeManager.CurrentNavigationTypeValue);
        GameModeDropdown.options = GameModeManager.ModeNameDictionary.Keys.ToList().ConvertAll(input => new Dropdown.OptionData(input));
        GameModeDropdown.value = GameModeManager.ModeNameDictionary.Keys.ToList().IndexOf(GameModeManager.CurrentGameModeValue);
        AideVisuelleCodeTypeDropdown.options = GameModeManager.AideVisuelleCodeTypeNameDictionary.Keys.ToList().ConvertAll(input => new Dropdown.OptionData(input));
        AideVisuelleCodeTypeDropdown.value = GameModeManager.AideVisuelleCodeTypeNameDictionary.Keys.ToList().IndexOf(GameModeManager.CurrentAideVisuellesCodeTypeValue);

    }

    private void identifierSession()
    {
        string storedSessionId = PlayerPrefs.GetString("sessionId");
        // GetString returns an empty string for an absent key, so on a first launch the field gets
        // a prefix naming the device kind.
        if(storedSessionId == null || storedSessionId.Equals(string.Empty))
        {
            if(!Input.touchSupported) //PC
            {
                sessionId.text = "PC_";
            }
            else // Touch device.
            {
                sessionId.text = "Table_";
            }
        }
        else
        {
            sessionId.text = storedSessionId;
        }
        // Saving at once means later launches reuse the prefix even if the field is never edited.
        PlayerPrefs.SetString("sessionId", sessionId.text);
    }
    public void onUpdateSessionId()
    {
        // Stores the field's text as is. If that text is empty, the next launch replaces it with
        // the prefix.
        PlayerPrefs.SetString("sessionId", sessionId.text);
    }

    private void UpdateButtonStates()
    {
        // Depends only on multiTouches, so calling this after a calibration is deleted leaves the
        // buttons unchanged.
        if (!multiTouches)
        {
            CheckCalibrationButton.interactable = false;
            Calibration.interactable = false;
        }
        else
        {
            CheckCalibrationButton.interactable = true;
            Calibration.interactable = true;
        }
    }

    public void OnStartButtonPressed()
    {
        SceneManager.LoadScene("grid");
    }

    public void OnDoCalibrationButtonPressed()
    {
        SceneManager.LoadScene("calibration");
    }

    public void OnCheckCalibrationButtonPressed()
    {
        LoadCalibrationScene(false);
    }

    public void OnDeleteCurrentCalibrationButton()
    {
        CalibrationManager.DeleteCurrentConfiguration();
        UpdateButtonStates();
    }

    public void OnDeleteAllCalibrationsButton()
    {
        CalibrationManager.DeleteAllConfigurations();
        UpdateButtonStates();
    }

    public void LoadCalibrationScene(bool shouldDeleteCurrent)
    {
        SceneManager.LoadScene("calibration");
    }

    public void OnInteractionTypeDropDownValueChanged()
    {
        // Stores the option label itself, which must match a dictionary key for GameModeManager's
        // typed property to resolve.
        GameModeManager.CurrentInteractionTypeValue = InteractionTypeDropdown.options[InteractionTypeDropdown.value].text;
        print(GameModeManager.CurrentInteractionTypeValue);
    }

    public void OnNavigationTypeDropDownValueChanged()
    {
        GameModeManager.CurrentNavigationTypeValue = NavigationTypeDropdown.options[NavigationTypeDropdown.value].text;
        print(GameModeManager.CurrentNavigationTypeValue);
    }

    public void OnGameModeDropdownValueChanged()
    {
        GameModeManager.CurrentGameModeValue = GameModeDropdown.options[GameModeDropdown.value].text;
        print(GameModeManager.CurrentGameModeValue);
    }

    public void OnAidevisuelleCodeTypeDropDownValueChanged()
    {
        GameModeManager.CurrentAideVisuellesCodeTypeValue = AideVisuelleCodeTypeDropdown.options[AideVisuelleCodeTypeDropdown.value].text;
        print(GameModeManager.CurrentAideVisuellesCodeTypeValue);
    }

    public void effacerScoresButtonClick()
    {
        // Removes the saved current level and the success and error counts for levels 0 to 19;
        // keys for higher level numbers are left untouched.
        PlayerPrefs.DeleteKey("niveauCourant");
        for (int i = 0; i < 20; i++)
        { 
            PlayerPrefs.DeleteKey("reussiteParNiveau" + i);
            PlayerPrefs.DeleteKey("nbErreurParNiveau" + i);
        }
    }

    public void OnQuit()
    {
        Application.Quit();
    }
}
