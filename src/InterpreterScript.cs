/*
 * Runs a level-based game in which a parsed script's instructions are checked against moves of
 * physical tangible objects detected on a grid, while the script's source is shown with line
 * highlighting. A level's .tsc script is read from StreamingAssets, displayed one text mesh per
 * line, and evaluated by the ANTLR lexer, parser and evaluation visitor into a deque of pending
 * instructions. Update starts one coroutine at a time to hand the front instruction to a chain of
 * handlers; each success moves it to the done deque, and a failure freezes play and undoes moves.
 * Detected moves arrive through RegisterMovement and are matched in order. Win flags and error
 * counts per level persist in PlayerPrefs and drive the next level, the error display and the
 * best-score announcement.
 */
using EnumTypes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;
using JSONObjectLibrary;
using Wintellect.PowerCollections;
using TangibleScript.Configuration;
using TangibleScript.Evaluation;
using TangibleScript.Instructions;
using TangibleScript.Movements;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using Random = UnityEngine.Random;
using Time = UnityEngine.Time;

public class InterpreterScript : MonoBehaviour
{
    /// <summary>
    /// Only files with this extension are taken as level scripts, and the same extension is used to
    /// rebuild the path when a level loads.
    /// </summary>
    private const string ScriptExtension = ".tsc";
    /// <summary>
    /// Vertical gap in local units between successive displayed code lines, before TransformToFit
    /// rescales the whole block.
    /// </summary>
    private const float LineSpacing = 0.22f;
    private const float CharSize = 1f;

    public GridScript GridScript;

    public SquareDetector SquareDetector;

    public LevelSelectorScript levelSelectorScript;

    public Color DefaultLineColor;
    public Color CurrentLineColor;
    public Color FailedLineColor;
    public Color SucceedLineColor;

    /// <summary>
    /// The line Update keeps scrolled into view; when it carries FailedLineColor, scrolling stops
    /// so the failed line stays put.
    /// </summary>
    private TextMesh _currentCodeLine;
    /// <summary>
    /// Steps already applied for the current tangible instruction in Automatic mode; in the other
    /// modes nothing raises it, so it stays 0.
    /// </summary>
    private int _currentMovementCount;
    private GameState _gameState;
    /// <summary>
    /// Instructions not yet matched, front first; a handler reads the front and
    /// OnInstructionSuccess removes it.
    /// </summary>
    private Deque<Instruction> _uncheckedInstructions;
    /// <summary>
    /// Matched instructions in script order; Restart pushes them back to the front of the pending
    /// deque.
    /// </summary>
    private Deque<Instruction> _correctInstructions;
    private Coroutine _currentCoroutine;
    /// <summary>
    /// Detected moves not yet consumed by an instruction, with consecutive identical moves of one
    /// object merged into one group whose count grows.
    /// </summary>
    public Deque<KeyValuePair<int, MovementGroup>> ObjectMovementsQueue = new Deque<KeyValuePair<int, MovementGroup>>();
    /// <summary>
    /// One entry per detected move, kept for StepByStep undo, which reverses each entry once.
    /// </summary>
    public Deque<KeyValuePair<int, MovementGroup>> ObjectMovements = new Deque<KeyValuePair<int, MovementGroup>>();

    List<string> scriptNames;
    /// <summary>
    /// Index into scriptNames and the per-level arrays; it is restored from PlayerPrefs, so it must
    /// lie below both NBNIVEAUX and the script count.
    /// </summary>
    int niveauCourant = 0;
    public List<Forme> formeModeles;
    public int NBNIVEAUX = 20;
    /// <summary>
    /// 1 once a level has been won, else 0; the sum equals NBNIVEAUX exactly when every level is
    /// won.
    /// </summary>
    int[] reussiteParNiveau ;
    /// <summary>
    /// Fewest errors recorded for a won level; it is persisted and summed for the cumulative total.
    /// </summary>
    int[] nbErreurParNiveau;
    int nbErreurNiveauCourant;

    public UnityEngine.UI.Text nbErreurNiveauCourantText;
    public UnityEngine.UI.Text nbErreurParNiveauText;
    public UnityEngine.UI.Text nbErreurTotalText;

    private void Awake()
    {
        // The start event is logged before any loading, so a load failure still leaves a session
        // start in the trace.
        Trace.ajouterEvt(
            "Debut Session " + PlayerPrefs.GetString("sessionId"),
            "Jeu en mode " + GameModeManager.CurrentGameMode);

        _correctInstructions = new Deque<Instruction>();

        ChargerScripts();

        formeModeles = new List<Forme>();

        // Only shape files whose resolution field equals this string are kept; if none match,
        // chargerForme throws and the level never loads.
        chargerForme("1920x1080");

        // Progress is read back before the level loads, so a restarted game resumes at the last
        // loaded level with its win flags and error counts.
        niveauCourant = PlayerPrefs.GetInt("niveauCourant", 0);
        reussiteParNiveau = new int[NBNIVEAUX];
        for (int n = 0; n < NBNIVEAUX; n++)
        {
            reussiteParNiveau[n] = PlayerPrefs.GetInt("reussiteParNiveau" + n, 0);
        }
        levelSelectorScript.miseAJourAffichageLevelBtns();
        nbErreurParNiveau= new int[NBNIVEAUX];
        for (int n = 0; n < NBNIVEAUX; n++)
        {
            nbErreurParNiveau[n] = PlayerPrefs.GetInt("nbErreurParNiveau" + n, 0);
        }



        // Provisional anchor near the top-left of the view; TransformToFit moves and scales the
        // block again once the level's lines exist.
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.02f, 0.98f, 10));
        chargerNiveau(niveauCourant);
    }

    /// <summary>
    /// When every level is won, the victory popup is shown and the same level is reloaded instead
    /// of advancing. After the last level comes the first.
    /// </summary>
    public void niveauSuivant()
    {
        if (reussiteParNiveau.Sum() == NBNIVEAUX)
        {
            Trace.ajouterEvt(
            "Fin Session " + PlayerPrefs.GetString("sessionId"),
            "Tous les niveaux réussis");
            levelSelectorScript.showPopupVictoire(nbErreurParNiveau.Sum());
        }
        else
        {
            niveauCourant = (niveauCourant + 1) % NBNIVEAUX;
        }
        chargerNiveau(niveauCourant);
    }

    /// <summary>
    /// Rebuilds everything for one level: it clears old visuals and per-level state, shows the
    /// source, configures the grid, then parses and evaluates the script into the pending deque.
    /// The level index is persisted first, so a crash during parsing reopens the same level. The
    /// index must be valid for scriptNames.
    /// </summary>
    public void chargerNiveau(int nouveauNiveau)
    {
        eraseAffichage();

        niveauCourant = nouveauNiveau;
        PlayerPrefs.SetInt("niveauCourant", niveauCourant);

        _gameState = GameState.Playing;
        _currentMovementCount = 0;
        _correctInstructions = new Deque<Instruction>();

        // Moves detected in the previous level must not be matched against the new script, so both
        // move records are replaced.
        ObjectMovementsQueue = new Deque<KeyValuePair<int, MovementGroup>>();
        ObjectMovements = new Deque<KeyValuePair<int, MovementGroup>>();

        var scriptName = scriptNames[niveauCourant];
        var scriptPath = Path.Combine(Application.streamingAssetsPath, scriptName + ScriptExtension);
        afficherSourceScript(scriptPath);
        var gridConfiguration = new GridConfiguration(scriptName);
        GridScript.GridConfig = gridConfiguration;
        GridScript.Interpreter = this;
        GridScript.initialise(formeModeles);

        // In Free mode the grid is set up but this interpreter object removes itself at once, so
        // no script is parsed and no instructions are checked.
        if (GameModeManager.CurrentGameMode.Equals(GameMode.Free))
        {
            DestroyImmediate(gameObject);
            return;
        }

        // The file is read as UTF-8, and lexer and parser errors go to the debug listeners instead
        // of stopping the load.
        var inputStream = new AntlrFileStream(scriptPath, Encoding.UTF8);
        var lexer = new TangibleScriptCSharpLexer(inputStream);
        lexer.AddErrorListener(new DebugErrorListener<int>());
        var tokenStream = new CommonTokenStream(lexer);
        var parser = new TangibleScriptCSharpParser(tokenStream);
        parser.AddErrorListener(new DebugErrorListener<IToken>());

        var visitor = new EvaluationVisitor(gridConfiguration);
        var result = visitor.Evaluate(parser.fileInput());
        // The evaluator returns the instructions in execution order, and Update begins consuming
        // them on the next frame because _gameState is now Playing.
        _uncheckedInstructions = new Deque<Instruction>(result);

        Trace.ajouterEvt(
            "Debut niveau " + niveauCourant,
            scriptName + "(" + _uncheckedInstructions.Count() + ")");

        levelSelectorScript.miseAJourNiveau(niveauCourant);
        // The error counter resets only after a successful parse, and the display is refreshed so
        // the labels show the new level's stored best.
        nbErreurNiveauCourant = 0;
        miseAJourAffichageNbErreur();
    }

    private void ChargerScripts()
    {
        // Full paths are sorted ordinally before the extension is stripped, so level order follows
        // file names: "level10" sorts before "level2". A script without a matching .config.json is
        // left out and shifts the later levels down by one index.
        scriptNames = Directory.GetFiles(Application.streamingAssetsPath, "*" + ScriptExtension)
                                .OrderBy(fileName => fileName, StringComparer.Ordinal).ToList()
                                .ConvertAll(fileName => Path.GetFileNameWithoutExtension(fileName))
                                .Where(scriptName =>
                                {
                                    var configPath = Path.Combine(Application.streamingAssetsPath, scriptName + ".config.json");
                                    return File.Exists(configPath);
                                })
                                .ToList();

        if (scriptNames.Count == 0)
        {
            throw new Exception("No scripts were found in the StreamingAssets folder.");
        }
    }

    /// <summary>
    /// The parameter holds the full script path, not a bare name. Old code lines are destroyed
    /// before one prefab instance is created per file line, including blank lines, so a text mesh's
    /// index is its 1-based line number minus one.
    /// </summary>
    private void afficherSourceScript(string scriptName)
    {
        var interpretObject = GameObject.FindGameObjectWithTag("Interpret");
        // The "Interpret" object is reset to a fixed position and unit scale before the lines are
        // rebuilt.
        interpretObject.transform.position = new Vector3(-10, 20, 0);
        interpretObject.transform.localScale = new Vector3(1, 1, 1);

        var codeLines = GameObject.FindGameObjectsWithTag("CODE");

        for (var i = 0; i < codeLines.Length; i++)
        {
            Destroy(codeLines[i].gameObject.GetComponent<TextMesh>());
            Destroy(codeLines[i].gameObject);
        }

        var lines = File.ReadAllLines(scriptName);
        var codeLinePrefab = Resources.Load("Prefabs/CodeLine");

        for (var index = 0; index < lines.Length; index++)
        {
            var instance = Instantiate(codeLinePrefab) as GameObject;
            if (instance == null) continue;
            instance.transform.parent = transform;
            // Each line sits LineSpacing lower than the one before: line index 3 is at local y =
            // -0.66.
            instance.transform.localPosition = Vector3.down * LineSpacing * index;
            instance.tag = "CODE";
            var textMesh = instance.GetComponent<TextMesh>();
            textMesh.text = lines[index];
            textMesh.characterSize = CharSize;
            textMesh.color = DefaultLineColor;
        }

        TransformToFit();
    }

    private void Update()
    {
        // At most one instruction coroutine runs at a time; an instruction still waiting for moves
        // is retried on a later frame, because the coroutine clears itself each time.
        if (_currentCoroutine == null && _uncheckedInstructions.Count > 0 && _gameState == GameState.Playing)
        {
            _currentCoroutine = StartCoroutine(ProcessNextInstruction());
        }

        if (_currentCodeLine == null) return;

        if (_currentCodeLine.color != FailedLineColor)
        {
            // A positive value means the current line is below the viewport centre and a negative
            // value means it is above; for example, a line at viewport y 0.8 gives -0.3.
            var differenceToCenter = 0.5f - Camera.main.WorldToViewportPoint(_currentCodeLine.transform.position).y;
            var bounds = gameObject.Bounds();
            var max = Camera.main.WorldToViewportPoint(bounds.max);
            var min = Camera.main.WorldToViewportPoint(bounds.min);
            // The block scrolls only toward content that is off screen: down when its top is past
            // the view and the line is above the centre, up when its bottom is past the view and
            // the line is below the centre.
            if (!(max.y > 1 && differenceToCenter < 0 || min.y < 0 && differenceToCenter > 0))
                return;

            var targetPosition = new Vector3(transform.position.x,
                transform.position.y + differenceToCenter, transform.position.z);
            // Lerp moves the block part of the way each frame, so the line eases toward the centre
            // over several frames.
            transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * 25);
        }
    }

    /// <summary>
    /// Assignments need no player action, so they succeed as soon as they reach the front. Like the
    /// other handlers, it returns false for any other instruction type so the chain can try the
    /// next handler.
    /// </summary>
    private bool HandleAssignInstruction(Instruction instruction)
    {
        var assignInstruction = instruction as AssignInstruction;
        if (assignInstruction == null)
        {
            return false;
        }

        OnInstructionSuccess();
        return true;
    }

    /// <summary>
    /// Checks one movement instruction. Automatic mode performs the moves itself, one per call.
    /// StepByStep and Permissif match the front of ObjectMovementsQueue. It returns true even when
    /// nothing happened yet, and the coroutine then runs it again later.
    /// </summary>
    private bool HandleTangibleInstruction(Instruction instruction)
    {
        var tangibleInstruction = instruction as TangibleInstruction;
        if (tangibleInstruction == null)
        {
            return false;
        }

        var tangibleObject = TangibleObjectScript.FindTangibleObject(tangibleInstruction.ObjectNumber);
        var movementGroup = tangibleInstruction.MovementGroup;
        // In Automatic mode, an instruction with MovementCount 3 applies a move on each of three
        // calls, and the fourth call resets the counter and succeeds. A MovementCount of 0
        // succeeds at once.
        if (_currentMovementCount < movementGroup.MovementCount)
        {
            if (GameModeManager.CurrentGameMode == GameMode.Automatic)
            {
                tangibleObject.ApplyMovement(movementGroup.Movement);
                _currentMovementCount++;
            }
            else if (GameModeManager.CurrentGameMode == GameMode.StepByStep || GameModeManager.CurrentGameMode == GameMode.Permissif)
            {
                if (ObjectMovementsQueue.Count > 0)
                {
                    var lastObjectMovement = ObjectMovementsQueue.GetAtFront();
                    if (lastObjectMovement.Key == tangibleInstruction.ObjectNumber &&
                        lastObjectMovement.Value.Movement == movementGroup.Movement)
                        {
                            // Extra moves of the same kind are kept for the next instruction. For
                            // example, if the script asks for 2 moves right and 3 are queued, 1
                            // remains at the front; if exactly 2 are queued, the group is removed.
                            if (lastObjectMovement.Value.MovementCount >= movementGroup.MovementCount)
                            {
                                lastObjectMovement.Value.MovementCount -= movementGroup.MovementCount;
                                if (lastObjectMovement.Value.MovementCount == 0)
                                {
                                    ObjectMovementsQueue.RemoveFromFront();
                                }
                                OnInstructionSuccess();
                            }
                            else
                            {
                                // Too few matching moves counts as an error only once another
                                // group is queued behind it, which means the player moved on; with
                                // one group, the player may still be moving.
                                if (ObjectMovementsQueue.Count > 1)
                                {
                                    OnInstructionFailed(tangibleInstruction);
                                }
                            }
                        }
                        else
                        {

                            OnInstructionFailed(tangibleInstruction);
                        }
                }
            }
        }
        else
        {
            _currentMovementCount = 0;
            OnInstructionSuccess();
        }

        return true;
    }

    /// <summary>
    /// Stores in the instruction's resultat what is on the cell in front of an object: -1 if that
    /// cell is off the grid, 0 if no object occupies it, otherwise the number of the last occupying
    /// object found in the list.
    /// </summary>
    private bool HandleStatFrontInstruction(Instruction instruction)
    {
        var result = 0;

        var devantInstruction = instruction as DevantInstruction;
        if (devantInstruction == null)
        {
            return false;
        }

        var tangibleObject = TangibleObjectScript.FindTangibleObject(devantInstruction.NumeroObjet);
        Vector2 pos = this.GridScript.getPosition(tangibleObject.OccupiedCell);
        Vector2 devant = calculDevant(pos, tangibleObject._objectRotation);
        GameObject devantCell=this.GridScript.getCellAt(devant);


        if (devantCell == null)
        {
            result = -1;
        }
        else
        {


            var objects = TangibleObjectScript.List();

            foreach(TangibleObjectScript obj in objects)
            {
                if (obj.OccupiedCell == devantCell)
                { result = obj.TangibleObjectNumber; }
            }

        }




        devantInstruction.resultat = result;
        OnInstructionSuccess();
        return true;
    }



    /// <summary>
    /// Returns the neighbouring grid position in the direction of a rotation in degrees, in
    /// 45-degree steps, where 0 is +x and 90 is +y. For example, (2,3) at 135 gives (1,4). Any
    /// other angle returns the position unchanged.
    /// </summary>
    private Vector2 calculDevant(Vector2 vecteur,int dir)
    {
        float x = vecteur.x;
        float y = vecteur.y;

        switch(dir) 
        {
            case 0:   
                x++;
            break;
            case 45:
                x++;
                y++;
            break;
            case 90:
                y++;
            break;
            case 135:
                x--;
                y++;
            break;
            case 180:
                x--;
            break;
            case 225:
                x--;
                y--;
            break;
            case 270:
                y--;
            break;
            case 315:
                x++;
                y--;
            break;
        }
        return new Vector2(x,y);
    }

    private IEnumerator ProcessNextInstruction()
    {
        // Only Automatic mode waits 0.2 seconds, which paces the moves it applies itself; the
        // other modes check on every frame that has no running coroutine.
        if (GameModeManager.CurrentGameMode.Equals(GameMode.Automatic))
        {
            yield return new WaitForSeconds(0.2f);
        }
        // The instruction is only peeked; it leaves the deque only if a handler calls
        // OnInstructionSuccess.
        var instruction = _uncheckedInstructions.GetAtFront();

        var handlerChain = new RequestHandlerChain<Instruction>();
        handlerChain.AddHandlers(
        HandleAssignInstruction,
        HandleTangibleInstruction,
        HandleStatFrontInstruction);
        handlerChain.Handle(instruction);

        // Clearing the reference lets Update start the next check; it runs even when the
        // instruction is still waiting for moves.
        _currentCoroutine = null;
    }

    /// <summary>
    /// Logs and counts the error, then freezes play: Failed state stops Update from scheduling
    /// checks, and the detector ignores moves. It marks the object and shakes its cell, highlights
    /// the script line unless visual help is off, and starts the delayed undo.
    /// </summary>
    private void OnInstructionFailed(TangibleInstruction tangibleInstruction)
    {
        var codeLines = GameObject.FindGameObjectsWithTag("CODE");
        // The line is looked up by LineNumber minus one in the array returned by the tag search,
        // and its text goes into the error trace.
        var codeLine = codeLines[tangibleInstruction.LineNumber - 1].GetComponent<TextMesh>();

        string data = codeLine.text + ";" + _currentMovementCount + ";" + tangibleInstruction.LineNumber;

        Trace.ajouterEvt("Erreur", data);
        nbErreurNiveauCourant++;
        miseAJourAffichageNbErreur();

        // Sets a static flag on SquareProcessor before the detector is disabled.
        SquareProcessor.reinit = true;

        
        _gameState = GameState.Failed;
        SquareDetector.Disable();

        

        var tangibleObject = TangibleObjectScript.FindTangibleObject(tangibleInstruction.ObjectNumber);

        
        tangibleObject.couleurDefaut = true;

        
        tangibleObject.OccupiedCell.GetComponent<Shaker>().Shake();

        if (!GameModeManager.CurrentAideVisuelleCodeType.Equals(AideVisuelCodeType.Aucune))
        {
            _currentCodeLine = GetComponentsInChildren<TextMesh>()[tangibleInstruction.LineNumber - 1];
            _currentCodeLine.color = FailedLineColor;
        }

        // Recovery is delayed so the failure stays visible for two seconds.
        StartCoroutine(ResumeCoroutine());
    }

    /// <summary>
    /// StepByStep undoes every detected move, newest first, and restarts the script from the top.
    /// Permissif undoes only the unconsumed moves, each group MovementCount times, and resumes at
    /// the failed instruction. Each undo is 0.1 seconds apart. In any other mode, the game stays
    /// Failed.
    /// </summary>
    private IEnumerator ResumeCoroutine()
    {
        yield return new WaitForSeconds(2);

        if (GameModeManager.CurrentGameMode == GameMode.StepByStep)
        {

            ObjectMovementsQueue.Clear();
            // The queue is refilled from the full history so that undo covers moves already
            // matched by earlier instructions, not only the pending ones.
            ObjectMovementsQueue.AddManyToBack(ObjectMovements);
            while (ObjectMovementsQueue.Count > 0)
            {
                var lastObjectMovement = ObjectMovementsQueue.RemoveFromBack();
                var tangibleObject = TangibleObjectScript.FindTangibleObject(lastObjectMovement.Key);
                tangibleObject.DrawColor = Color.clear;
                yield return new WaitForSeconds(0.1f);
                // Undo applies the reverse of each recorded move once; history holds one entry per
                // physical move, so counts are not needed here.
                tangibleObject.ApplyMovement(lastObjectMovement.Value.Movement.Reverse());
            }

            TangibleObjectScript.List()
                .ForEach(script => script.DrawColor = script.initialColor);

            Restart();
            _gameState = GameState.Playing;
            SquareDetector.Enable();
        }
        else if (GameModeManager.CurrentGameMode == GameMode.Permissif)
        {
            while (ObjectMovementsQueue.Count > 0)
            {
                var lastObjectMovement = ObjectMovementsQueue.RemoveFromBack();
                var tangibleObject = TangibleObjectScript.FindTangibleObject(lastObjectMovement.Key);
                tangibleObject.DrawColor = Color.clear;
                for (var i = 0; i < lastObjectMovement.Value.MovementCount; i++)
                {
                    yield return new WaitForSeconds(0.1f);
                    tangibleObject.ApplyMovement(lastObjectMovement.Value.Movement.Reverse());
                }
            }

           TangibleObjectScript.List()
                .ForEach(script => script.DrawColor = script.initialColor);

            _gameState = GameState.Playing;
            SquareDetector.Enable();
        }
    }

    /// <summary>
    /// Moving instructions one by one from the back of the done deque to the front of the pending
    /// one keeps script order: done [A,B] and pending [C] become [A,B,C].
    /// </summary>
    private void Restart()
    {
        ObjectMovements.Clear();

        while (_correctInstructions.Count != 0)
        {
            _uncheckedInstructions.AddToFront(_correctInstructions.RemoveFromBack());
        }

        TangibleObjectScript.List()
                .ForEach(script => script.DrawColor = script.initialColor);

        _gameState = GameState.Playing;
        SquareDetector.Enable();

    }

    /// <summary>
    /// Completes the front instruction: it removes and logs it, records it as done, and updates
    /// highlighting. When none remain, it disables detection, colours every line, removes the
    /// objects, scatters the cells, and schedules the level end.
    /// </summary>
    private void OnInstructionSuccess()
    {
        var instruction = _uncheckedInstructions.RemoveFromFront();

        var codeLines = GameObject.FindGameObjectsWithTag("CODE");
        // The log line is found by position in the tag search, while the highlighted line below is
        // found among this object's child text meshes.
        var codeLine = codeLines[instruction.LineNumber - 1].GetComponent<TextMesh>();
        string data = codeLine.text + ";" + _currentMovementCount + ";" + instruction.LineNumber;
        Trace.ajouterEvt("Instruction reussie", data);

        _correctInstructions.AddToBack(instruction);

        if (GameModeManager.CurrentGameMode.Equals(GameMode.Automatic)
            || GameModeManager.CurrentGameMode.Equals(GameMode.StepByStep)
            || GameModeManager.CurrentGameMode.Equals(GameMode.Permissif))
        {
            var lines = GetComponentsInChildren<TextMesh>();
            var index = instruction.LineNumber - 1;
            if (index < lines.Length)
            {
                _currentCodeLine = lines[index];
                if (!GameModeManager.CurrentAideVisuelleCodeType.Equals(AideVisuelCodeType.Aucune))
                {
                    _currentCodeLine.color = SucceedLineColor;
                }
            }

            // With ActionsFaitesEtAFaire, the next pending instruction's line is also marked with
            // CurrentLineColor, so done and upcoming lines are both shown.
            if (GameModeManager.CurrentAideVisuelleCodeType
                .Equals(AideVisuelCodeType.ActionsFaitesEtAFaire))
            {
                if (!_uncheckedInstructions.isEmpty())
                {
                    var currentInstruction=_uncheckedInstructions.GetAtFront();
                    if (currentInstruction != null)
                    {
                        var currentIndex = currentInstruction.LineNumber - 1;
                        if (currentIndex < lines.Length)
                        {
                            lines[currentIndex].color = CurrentLineColor;
                        }
                    }
                    
                }
            }
        }

        if (_uncheckedInstructions.Count > 0)
        {
            return;
        }

        _gameState = GameState.Succeed;
        SquareDetector.Disable();

        Debug.Log("Your script was executed successfully and ended at line " + instruction.LineNumber);

        GetComponentsInChildren<TextMesh>()
            .ToList()
            .ForEach(mesh => mesh.color = SucceedLineColor);

        TangibleObjectScript.List()
               .ForEach(Destroy);

        GameObject.FindGameObjectsWithTag("Cell")
            .ToList().
            ForEach(cell => StartCoroutine(ApplyVictoryEffect(cell, Random.Range(1f, 1f))));

        // The four-second wait lets the cell effects play before the level result is saved and the
        // next level loads.
        StartCoroutine(MenuCoroutine(4));
    }

    /// <summary>
    /// Removes the cell's children, then turns the cell into a physics body with one random colour
    /// on its trail, sprites and texts. Gravity stays off until the colours are set, then a random
    /// upward impulse and spin send it off before it is destroyed four seconds later.
    /// </summary>
    private static IEnumerator ApplyVictoryEffect(GameObject cell, float delay)
    {
        for (var i = 0; i < cell.transform.childCount; i++)
            Destroy(cell.transform.GetChild(i).gameObject);

        yield return new WaitForSeconds(delay);

        var rigid = cell.AddComponent<Rigidbody2D>();
        var magnitude = 3f;
        rigid.gravityScale = 0;
        rigid.useAutoMass = true;

        var color = Random.ColorHSV(0f, 1f, 0.3f, 0.7f, 0.4f, 0.8f);
        var trail = cell.GetComponent<TrailRenderer>();
        trail.enabled = true;
        trail.startWidth = trail.time = cell.transform.localScale.x * 0.3f;
        trail.material.SetColor("_Color", color);
        cell.GetComponentsInChildren<SpriteRenderer>()
            .ToList()
            .ForEach(spriteRenderer => spriteRenderer.color = color);

        cell.GetComponentsInChildren<TextMesh>()
            .ToList()
            .ForEach(meshRenderer => meshRenderer.color = color);

        rigid.gravityScale = 0.8f;
        rigid.AddForce(new Vector2(Random.Range(-magnitude, magnitude), Random.Range(0, magnitude * 2)), ForceMode2D.Impulse);
        rigid.AddTorque(Random.Range(-magnitude, magnitude), ForceMode2D.Impulse);

        Destroy(cell, 4);
    }

    /// <summary>
    /// Records the level result and moves on. This runs before the level is flagged as won, so the
    /// all-won branch is taken only when every level, this one included, had already been won. That
    /// branch compares error-score bands before and after this replay.
    /// </summary>
    IEnumerator MenuCoroutine(float secondsToWaitFor)
    {
        yield return new WaitForSeconds(secondsToWaitFor);
        eraseAffichage();

        Trace.ajouterEvt("Fin niveau " + niveauCourant, "succes");
        if (reussiteParNiveau.Sum() == NBNIVEAUX)
        {
            int seuilAtteint = 0;
            int total = 0;
            int indice = 0;
            // The band before this replay is computed only when the replay beat the stored count
            // for this level. Otherwise seuilAtteint stays at 0 and no improvement is announced.
            if (nbErreurNiveauCourant < nbErreurParNiveau[niveauCourant])
            {
                for (int n = 0; n < NBNIVEAUX; n++)
                {
                    total += PlayerPrefs.GetInt("nbErreurParNiveau" + n, 0);
                }
                // indice counts the thresholds that total exceeds, assuming seuilErreur is
                // ascending. For example, with thresholds {5,10,20} and a total of 12, indice is
                // 2.
                while (indice < levelSelectorScript.seuilErreur.Length && total > levelSelectorScript.seuilErreur[indice])
                {
                    indice++;
                }
                seuilAtteint = indice;
            }

            // Swaps this level's stored count for this replay's count. Continuing the example, a
            // stored 4 replaced by 1 gives 9, which falls in band 1, so 2 > 1 announces the new
            // total.
            total = total - nbErreurParNiveau[niveauCourant]+ nbErreurNiveauCourant;
            indice = 0;
            while (indice < levelSelectorScript.seuilErreur.Length && total > levelSelectorScript.seuilErreur[indice])
            {
                indice++;
            }
            nbErreurParNiveau[niveauCourant] = Math.Min(nbErreurParNiveau[niveauCourant], nbErreurNiveauCourant);
            PlayerPrefs.SetInt("nbErreurParNiveau" + niveauCourant, nbErreurParNiveau[niveauCourant]);
            if (seuilAtteint > indice)
            {
                levelSelectorScript.scoreAmeliore(total);
            }
        }

        // The count is stored on the first win and on any later win with fewer errors, so the
        // stored value is the best result.
        if (reussiteParNiveau[niveauCourant] == 0 || nbErreurNiveauCourant < nbErreurParNiveau[niveauCourant])
        {
            nbErreurParNiveau[niveauCourant] = nbErreurNiveauCourant;
            PlayerPrefs.SetInt("nbErreurParNiveau" + niveauCourant, nbErreurParNiveau[niveauCourant]);
        }



        reussiteParNiveau[niveauCourant] = 1;
        PlayerPrefs.SetInt("reussiteParNiveau" + niveauCourant, reussiteParNiveau[niveauCourant]);
        levelSelectorScript.colorVictoryLevelBtn(niveauCourant);


        // niveauSuivant reloads the same level when all levels are won; detection is re-enabled
        // afterwards because the success path had disabled it.
        niveauSuivant();
        SquareDetector.Enable();
    }


    /// <summary>
    /// Removes drawn visuals by tag: code lines, line containers and path connectors. Unity
    /// finishes these removals at the end of the frame.
    /// </summary>
    private void eraseAffichage()
    {
        var codeLines = GameObject.FindGameObjectsWithTag("CODE");

        for (var i = 0; i < codeLines.Length; i++)
        {
            Destroy(codeLines[i].gameObject);
        }

        var lineContainers = GameObject.FindGameObjectsWithTag("LineContainer");

        for (var i = 0; i < lineContainers.Length; i++)
        {
            Destroy(lineContainers[i].gameObject);
        }

        var pathConnectors = GameObject.FindGameObjectsWithTag("PathConnector");

        for (var i = 0; i < pathConnectors.Length; i++)
        {
            Destroy(pathConnectors[i].gameObject);
        }
    }

    private void TransformToFit()
    {
        // Anchors the block at 2% from the left and 90% up the view, then scales it so its width
        // is 30% of the view width. For example, a block 6 units wide with a 3-unit target is
        // halved.
        transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0.02f, 0.9f, 10));

        var normalScreenWidth =
            Vector3.Distance(
                Camera.main.ViewportToWorldPoint(Vector3.zero),
                Camera.main.ViewportToWorldPoint(Vector3.right * 0.30f));

        var scale = normalScreenWidth / gameObject.Width();

        transform.localScale = transform.localScale * scale;
    }

    /// <summary>
    /// Called for each detected move. A move repeating the last queued object and movement raises
    /// that group's count instead of adding a group. For example, right, right, up on object 1
    /// queues (1,right,2),(1,up,1), while the history receives three entries.
    /// </summary>
    public void RegisterMovement(int tangibleObjectNumber, Movement movement)
    {
        if (ObjectMovementsQueue.Count > 0)
        {
            var lastObjectMovement = ObjectMovementsQueue.GetAtBack();
            // Merging works only against the back of the queue, so moves of the same kind
            // separated by another move form separate groups.
            if (lastObjectMovement.Key == tangibleObjectNumber && lastObjectMovement.Value.Movement == movement)
            {
                // MovementGroup is a class, since its count is changed through a copied pair, so
                // this change is seen by the queue entry and by every history entry sharing the
                // group.
                lastObjectMovement.Value.MovementCount = lastObjectMovement.Value.MovementCount + 1;
                ObjectMovements.AddToBack(lastObjectMovement);
                return;
            }
        }

        ObjectMovementsQueue.AddToBack(new KeyValuePair<int, MovementGroup>(tangibleObjectNumber, new MovementGroup(movement, 1)));
        ObjectMovements.AddToBack(new KeyValuePair<int, MovementGroup>(tangibleObjectNumber, new MovementGroup(movement, 1)));
    }






    /// <summary>
    /// Shape files are read in ordinal name order. Two checks throw: one when the folder has no
    /// shape files, one when none of them matches the resolution.
    /// </summary>
    private void chargerForme(string resolution)
    {
        var fichiers = Directory.GetFiles(Application.streamingAssetsPath + "/forme", "forme_*.json").OrderBy(nomFichier => nomFichier, StringComparer.Ordinal).ToList();
        if (fichiers.Count == 0)
        {
            throw  new InvalidDataException("Aucune forme enregistré !");
        }
        foreach (var nomFichier in fichiers)
        {
            ajouterFormeModele(nomFichier,resolution);
        }
        if (formeModeles.Count==0)
        {
            throw new InvalidDataException("Aucune forme pour cette resolution écran !");
        }
    }

    private void ajouterFormeModele(string nomFichier,string resolution)
    {
        var json = new JSONObject(File.ReadAllText(nomFichier));

        // A file for another resolution is skipped before its other fields are read.
        string res = json.GetField("resolution").str;
        if(!resolution.Equals(res))
        {
            return;
        }

        // The shape's object number and precision come from the file, along with its vertices in
        // file order.
        var numero = (int)json.GetField("numero").i;
        var precision = json.GetField("precision").f;
        List<Sommet> sommets = new List<Sommet>();
        foreach (var sommetJ in json["sommets"].list)
        {
            var x = sommetJ.GetField("x").f;
            var y = sommetJ.GetField("y").f;
            sommets.Add(new Sommet(x, y));
        }
        Forme f = new Forme(sommets);
        f.precision = precision ;
        f.numeroObjet = numero;
        formeModeles.Add(f);
    }

    /// <summary>
    /// Shows the current error count, the stored best for a won level (blank until the level is
    /// won), and the cumulative stored total. A count above 1 adds a plural "s", so 0 and 1 stay
    /// singular.
    /// </summary>
    public void miseAJourAffichageNbErreur()
    {
        string flexion = string.Empty;
        if (nbErreurNiveauCourant > 1)
        {
            flexion = "s";
        }
        this.nbErreurNiveauCourantText.text = nbErreurNiveauCourant+" \nerreur" + flexion;



        if (reussiteParNiveau[niveauCourant] == 0)
        {
            this.nbErreurParNiveauText.text=string.Empty;
        }
        else 
        {
            flexion=string.Empty;
            if (nbErreurParNiveau[niveauCourant] > 1)
            {
                flexion = "s";
            }
            this.nbErreurParNiveauText.text = "Niveau réussi avec " + nbErreurParNiveau[niveauCourant] + " erreur"+flexion;
        }


        this.nbErreurTotalText.text = "Cumul d'erreurs : "+ nbErreurParNiveau.Sum();

    }

    /// <summary>
    /// Returns the live array, not a copy, so the caller sees later wins.
    /// </summary>
    public int[] getReussiteParNiveau()
    {
        return this.reussiteParNiveau;
    }

    public int getNiveauCourant()
    {
        return this.niveauCourant;
    }

}
