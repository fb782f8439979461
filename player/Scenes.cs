/*
 * Builds the game's scenes in code for the console player. Register defines the prefabs, the
 * placeholder images and sprites, and one builder per scene name. Each builder goes through Build,
 * which empties Handlers, then creates the camera and UI objects and wires the game's components
 * to them and to each other. Handlers maps object names to the callbacks that Program.Run calls
 * for press, select and type, so a UI object's name is both what View prints and what a command
 * must give. The four shared colours are handed to the interpreter for code lines and compared
 * against by View to name states.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part: the prefabs, the placeholder images and each scene's objects, built in code with
/// the fields the inspector would set, and the handlers the scene's buttons and fields call.
/// </summary>
public static class Scenes
{
    /// <summary>What `press NAME [ARG]`, `select NAME INDEX` and `type NAME TEXT` call in the current scene.</summary>
    public static readonly Dictionary<string, Action<string>> Handlers = new Dictionary<string, Action<string>>();

    /// <summary>
    /// View.ColorName turns each of these back into a word and View.ButtonLabel reads Succeeded as
    /// a level won without errors; Color equality is approximate, so another colour within that
    /// tolerance would read the same.
    /// </summary>
    public static readonly Color Default = new Color(0.2f, 0.2f, 0.2f), Current = new Color(0.2f, 0.4f, 1f),
        Failed = new Color(1f, 0.2f, 0.2f), Succeeded = new Color(0.2f, 0.7f, 0.3f);

    public static void Register()
    {
        // The LayerMask here gives each new name the next free index on first use, so these two
        // layers get distinct numbers.
        int grid = LayerMask.NameToLayer("GridLayer"), tangible = LayerMask.NameToLayer("TangibleLayer");
        // The Cell tag is how View finds grid cells; the cell gets a collider, a renderer, a
        // shaker of 0.5 seconds at 0.1 magnitude, a disabled trail, and the children Arrow (scaled
        // to 0.3) and Number.
        Engine.RegisterPrefab("Prefabs/Cell", cell =>
        {
            cell.tag = "Cell";
            cell.layer = grid;
            cell.AddComponent<BoxCollider2D>();
            cell.AddComponent<SpriteRenderer>();
            var shaker = cell.AddComponent<Shaker>();
            shaker.Duration = 0.5f;
            shaker.Magnitude = 0.1f;
            cell.AddComponent<TrailRenderer>().enabled = false;
            var arrow = new GameObject("Arrow");
            arrow.AddComponent<SpriteRenderer>();
            arrow.transform.parent = cell.transform;
            arrow.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            var number = new GameObject("Number");
            number.AddComponent<TextMesh>().characterSize = 0.5f;
            number.transform.parent = cell.transform;
        });
        Engine.RegisterPrefab("Prefabs/TangibleObject", piece =>
        {
            piece.tag = "TangibleObject";
            piece.layer = tangible;
            piece.AddComponent<TangibleObjectScript>();
            piece.AddComponent<PathRendererScript>().LineColor = Color.white;
            for (var i = 0; i < 3; i++) piece.AddComponent<BoxCollider2D>();
        });
        Engine.RegisterPrefab("Prefabs/CodeLine", line => line.AddComponent<TextMesh>());
        Engine.RegisterPrefab("Prefabs/PathConnector", connector =>
        {
            connector.tag = "PathConnector";
            connector.AddComponent<SpriteRenderer>();
        });
        Engine.RegisterPrefab("Prefabs/LineContainer", container =>
        {
            container.tag = "LineContainer";
            container.AddComponent<LineContainerScript>();
            container.AddComponent<LineRenderer>();
        });
        // Each popup image is an empty 1x1 texture named after itself; View prints a RawImage by
        // its texture's name, so these show as names rather than as drawings.
        foreach (var image in new[] { "introPopup", "anglesPopup", "multipleObjetsPopup", "boucleForPopup", "boucleTantQuePopup", "variablesConditionsPopup", "conditionsSiSinonPopup" })
            Engine.RegisterResource("Images/" + image, new Texture2D(1, 1) { name = image });
        // View prints the calibration centre image's sprite by name.
        Engine.RegisterResource("Images/CircleRing", new Sprite { name = "CircleRing" });
        Engine.RegisterResource("Images/Tick", new Sprite { name = "Tick" });

        // Every builder runs through Build, so the previous scene's handlers are dropped before
        // the new ones are added.
        Engine.RegisterScene("menu", () => Build(Menu));
        Engine.RegisterScene("grid", () => Build(Grid));
        Engine.RegisterScene("calibration", () => Build(Calibration));
        Engine.RegisterScene("capture", () => Build(Capture));
        Engine.RegisterScene("detection", () => Build(Detection));
        Engine.RegisterScene("test", () => Build(TestScene));
    }

    /// <summary>
    /// Clearing first leaves only names registered by the scene being built runnable; otherwise a
    /// name only an earlier scene used, such as play, would still have a handler.
    /// </summary>
    static void Build(Action scene)
    {
        Handlers.Clear();
        scene();
    }

    /// <summary>
    /// Buttons are built on these objects, and View.ButtonLabel casts each button's transform to
    /// RectTransform.
    /// </summary>
    static GameObject Ui(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.AddComponent<RectTransform>();
        if (parent != null) go.transform.parent = parent;
        return go;
    }

    static Text Label(string name, string text = "", Transform parent = null)
    {
        var label = Ui(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The handler is stored under the object's name, so a later button of the same name in one
    /// scene replaces the earlier one's handler.
    /// </summary>
    static Button Button(string name, Action<string> onClick, Transform parent = null)
    {
        var go = Ui(name, parent);
        go.AddComponent<Image>();
        Handlers[name] = onClick;
        return go.AddComponent<Button>();
    }

    static Dropdown Dropdown(string name, Action onChanged)
    {
        var dropdown = Ui(name).AddComponent<Dropdown>();
        // Takes the index text of a select command: a non-number makes int.Parse throw
        // FormatException, which Run answers with Help; the value is set before onChanged, so the
        // callback runs with the new selection in place.
        Handlers[name] = index =>
        {
            dropdown.value = int.Parse(index);
            onChanged();
        };
        return dropdown;
    }

    /// <summary>
    /// Tagged MainCamera so Camera.main finds it; View converts world positions to screen pixels
    /// through it, with the camera 10 units back on z.
    /// </summary>
    static void Camera()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<UnityEngine.Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
    }

    static GameObject Popup(string name)
    {
        var popup = Ui(name);
        popup.SetActive(false);
        return popup;
    }

    /// <summary>
    /// The menu's panel is its own RectTransform; the input field and the dropdowns are handed to
    /// the EventManagerScript, and each button routes its press to one of its methods, ignoring the
    /// argument.
    /// </summary>
    static void Menu()
    {
        Camera();
        var menu = Ui("Menu").AddComponent<EventManagerScript>();
        menu.MainPanelRectTransform = (RectTransform)menu.transform;
        var session = Ui("session").AddComponent<InputField>();
        // The text is set before onUpdateSessionId runs, so it is already in place when that
        // method is called.
        Handlers["session"] = text =>
        {
            session.text = text;
            menu.onUpdateSessionId();
        };
        menu.sessionId = session;
        menu.GameModeDropdown = Dropdown("mode", menu.OnGameModeDropdownValueChanged);
        menu.InteractionTypeDropdown = Dropdown("interaction", menu.OnInteractionTypeDropDownValueChanged);
        menu.NavigationTypeDropdown = Dropdown("navigation", menu.OnNavigationTypeDropDownValueChanged);
        menu.AideVisuelleCodeTypeDropdown = Dropdown("aid", menu.OnAidevisuelleCodeTypeDropDownValueChanged);
        menu.PlayButton = Button("play", _ => menu.OnStartButtonPressed());
        menu.Calibration = Button("calibrate", _ => menu.OnDoCalibrationButtonPressed());
        menu.CheckCalibrationButton = Button("check-calibration", _ => menu.OnCheckCalibrationButtonPressed());
        menu.DeleteCurrentCalibrationButton = Button("delete-calibration", _ => menu.OnDeleteCurrentCalibrationButton());
        menu.DeleteAllCalibrationsButton = Button("delete-calibrations", _ => menu.OnDeleteAllCalibrationsButton());
        // These two buttons are not stored on the menu; only their handlers tie them to it.
        Button("clear-scores", _ => menu.effacerScoresButtonClick());
        Button("quit", _ => menu.OnQuit());
    }

    static void Calibration()
    {
        Camera();
        var calibration = new GameObject("Calibration").AddComponent<CalibrationScript>();
        calibration.CenterImage = Ui("center").AddComponent<Image>();
        calibration.CenterImage.transform.position = new Vector3(960, 540);
        calibration.CalibrationSpinnerColor = new Color(1f, 0.6f, 0f);
        calibration.ContinueSpinnerColor = new Color(0.2f, 0.4f, 1f);
        calibration.TickColor = Succeeded;
        calibration.IndicationText = Label("indication", "Posez quatre doigts en carré dans la zone, puis gardez-les immobiles");
        // View finds ScanCorner by this name and reports its collider's bounds as the scan area in
        // screen pixels.
        calibration.ScanCorner = new GameObject("ScanCorner");
        calibration.ScanCorner.AddComponent<BoxCollider2D>();
    }

    static void Capture()
    {
        Camera();
        var capture = Ui("Capture").AddComponent<DectectionTouch>();
        capture.choixObjet = Dropdown("ChoixObjet", capture.OnValueChange);
        // Nine options, "Objet 1" to "Objet 9", at indices 0 to 8 for "select ChoixObjet N".
        for (var n = 1; n <= 9; n++) capture.choixObjet.options.Add(new Dropdown.OptionData("Objet " + n));
        capture.image = Ui("image").AddComponent<RawImage>();
        capture.informations = Label("informations");
        capture.centre = Label("centre");
        capture.centreDroit = Label("centreDroit");
        capture.centreGauche = Label("centreGauche");
        capture.hautDroit = Label("hautDroit");
        capture.hautGauche = Label("hautGauche");
        capture.basDroit = Label("basDroit");
        capture.basGauche = Label("basGauche");
        Button("Enregistrer", _ => capture.ecrire());
        Button("Recommencer", _ => capture.restart());
        Button("Ajuster", _ => capture.augmenterReconnaissance());
        Button("Quit", _ => capture.OnClick());
    }

    static void Detection()
    {
        Camera();
        var detection = Ui("Detection").AddComponent<DetectionTracking>();
        // Ten labels named label1 to label10, where index i holds label i+1, handed to the
        // script's ten label fields.
        var labels = new Text[10];
        for (var i = 0; i < labels.Length; i++) labels[i] = Label("label" + (i + 1));
        detection.label1 = labels[0]; detection.label2 = labels[1]; detection.label3 = labels[2]; detection.label4 = labels[3];
        detection.label5 = labels[4]; detection.label6 = labels[5]; detection.label7 = labels[6]; detection.label8 = labels[7];
        detection.label9 = labels[8]; detection.label10 = labels[9];
        detection.quit = Button("quit", _ => detection.OnQuit());
    }

    static void TestScene()
    {
        Camera();
        var test = Ui("Test").AddComponent<Test>();
        Button("lancer", _ => test.LancerTest());
        Button("repetition", _ => test.TestRepetition());
        Button("quit", _ => test.OnQuit());
    }

    static void Grid()
    {
        Camera();
        var detector = new GameObject("SquareDetector").AddComponent<SquareDetector>();
        // View finds the grid through its GridScript component.
        var grid = new GameObject("GridOrigin") { tag = "GridOrigin" }.AddComponent<GridScript>();
        grid.CellColor = new Color(0.85f, 0.85f, 0.85f);
        grid.RelativeCellSpacing = 0.1f;

        var levels = Ui("Levels").AddComponent<LevelSelectorScript>();
        levels.popupInstructionWindow = Popup("instruction");
        levels.popupInstructionTitle = Label("title", "", levels.popupInstructionWindow.transform).gameObject;
        levels.popupInstructionText = Label("text", "", levels.popupInstructionWindow.transform).gameObject;
        levels.popupInstructionImage = Ui("image", levels.popupInstructionWindow.transform);
        levels.popupInstructionImage.AddComponent<RawImage>();
        Button("close-instruction", _ => levels.hidePopupInstructionWindow(), levels.popupInstructionWindow.transform);
        levels.victoirePopupWindow = Popup("victory");
        levels.victoirePopupWindowText = Label("victory-text", "", levels.victoirePopupWindow.transform).gameObject;
        Button("close-victory", _ => levels.hidePopupVictoire(), levels.victoirePopupWindow.transform);
        // Twenty buttons, level0 to level19, matching NBNIVEAUX below; each starts not
        // interactable, so Run refuses it until something sets interactable to true.
        levels.levelBtns = new GameObject[20];
        for (var i = 0; i < levels.levelBtns.Length; i++)
        {
            // Copies the loop index so each handler keeps its own level; capturing i would give
            // every button the value 20, which i has when the loop ends.
            var level = i;
            var button = Button("level" + i, _ => levels.OnClick(level), levels.transform);
            button.interactable = false;
            levels.levelBtns[i] = button.gameObject;
        }

        var settings = Ui("Settings").AddComponent<SettingsButtonScript>();
        settings.settingsCodePopupWindow = Popup("passcode");
        settings.settingsCodeStarText = Label("stars", "", settings.settingsCodePopupWindow.transform).gameObject;
        Button("settings", _ => settings.OnSettingsButtonClick());
        // The command's argument goes straight through, so "press digit 7" passes "7" to
        // OnCodeNumberClick.
        Button("digit", settings.OnCodeNumberClick, settings.settingsCodePopupWindow.transform);
        Button("cancel", _ => settings.closeSettingsCodePopupWindow(), settings.settingsCodePopupWindow.transform);

        var interpreter = new GameObject("Interpret") { tag = "Interpret" }.AddComponent<InterpreterScript>();
        interpreter.GridScript = grid;
        interpreter.SquareDetector = detector;
        interpreter.levelSelectorScript = levels;
        interpreter.DefaultLineColor = Default;
        interpreter.CurrentLineColor = Current;
        interpreter.FailedLineColor = Failed;
        interpreter.SucceedLineColor = Succeeded;
        interpreter.NBNIVEAUX = 20;
        interpreter.nbErreurNiveauCourantText = Label("errors");
        interpreter.nbErreurParNiveauText = Label("best");
        interpreter.nbErreurTotalText = Label("total");
        // The back-references are set last, once the interpreter exists: the grid and the level
        // selector each get the interpreter, which already holds both of them.
        grid.Interpreter = interpreter;
        levels.interpreterScript = interpreter;
    }
}
