using System;
using System.Linq;
using System.Collections.Generic;
using TangibleScript.Movements;
using UnityEngine;

/// <summary>
///     An object that the player should move on the GridMap to match the target position.
/// </summary>
public class TangibleObjectScript : MonoBehaviour
{
    /// <summary>
    /// Beyond this many seconds without interaction the cell tint starts fading toward the
    /// half-transparent colour over the following second.
    /// </summary>
    private const float MaxInteractionDelay = 0.3f;

    //Numéro de l'objet, il sert à faire la correspondance entre l'objet dans le gridmap, le code,
    //l'identifiant du joueur envoyé par la table tactile, et l'identifiant du tag sur la table tactile
    public int TangibleObjectNumber;

    public Color OccupiedCellColor;
    public Color initialColor;
    public GridScript GridScript;
    public bool simul; // determine si on est en phase de simulation ( pour choisir l'angle à suivre)
    public bool couleurDefaut;

    public int _objectRotation; // En degrés, angle sur lequel l'objet tangible se trouve à un moment donné, il variera quand le joueur le tournera (ou pas)

    private Color _occupiedCellTransparentColor; // The lighter version of OccupiedCellColor.
    private bool _isConfigured; // Whether or not the object has been initialized correctly.
    private PathRendererScript _pathRenderer;
    private int _drawSize;
    private float _lastInteractionTime; // The last time since an interaction occured.

    private Vector3? _lastInteractionPosition; // If this is not null, it contains the position of the raycast on the collider.

    // The two colliders used to determine if the user is touching the front or back of the object.
    private BoxCollider2D _forwardCollider;
    private BoxCollider2D _backwardCollider;

    private Forme _forme;
    private Forme derniereFormePresente; // l'orientation de la forme par rapport au joueur
    private GameObject _occupiedCell; // The cell currently occupied.


    /// <summary>
    ///     The arrow shown on the occupied cell.
    /// </summary>
    public GameObject Arrow
    {
        get
        {
            return OccupiedCell.transform.FindChild("Arrow").gameObject;
        }
    }

    /// <summary>
    ///     The cell currently occupied.
    /// </summary>
    public GameObject OccupiedCell
    {
        get
        {
            return _occupiedCell;
        }
        set
        {
            // Holds the arrow angle of the cell being left so the new cell's arrow continues with
            // the same heading.
            int? lastArrowRotation = null;
            if (_occupiedCell != null)
            {
                // The cell being left gets back the grid's default colour and its z depth, undoing
                // the Vector3.back lift applied on entry.
                _occupiedCell.GetComponent<SpriteRenderer>().color = DefaultCellColor;
                _occupiedCell.GetComponentInChildren<TextMesh>().color = DefaultCellColor;
                var lastCellPosition = _occupiedCell.transform.position;
                lastCellPosition.z = GridScript.transform.position.z;
                _occupiedCell.transform.position = lastCellPosition;
                lastArrowRotation = ArrowRotation;
            }

            // The path point is added before the switch, so every cell entered, including the
            // first one set by Configure, leaves a vertex in the drawn path.
            var cellPosition = value.transform.position;
            cellPosition.z = GridScript.transform.position.z;
            _pathRenderer.AddPoint(cellPosition);
            transform.position = cellPosition;

            _occupiedCell = value;
            _occupiedCell.GetComponent<SpriteRenderer>().color = Color.gray;
            // Lifted one unit toward the camera so the occupied cell draws in front of its
            // neighbours; the setter undoes this when the cell is left.
            _occupiedCell.transform.position += Vector3.back;
            var numberText = _occupiedCell.GetComponentInChildren<TextMesh>();
            numberText.color = OccupiedCellColor;
            numberText.text = TangibleObjectNumber.ToString();

            if (lastArrowRotation != null)
            {
                ArrowRotation = lastArrowRotation.Value;
            }
        }
    }

	/// <summary>
	/// Throws until Configure has run; the component disables itself first so the exception is
	/// raised only once.
	/// </summary>
	void Update()
    {
        if (!_isConfigured)
        {
            enabled = false;
            throw new InvalidOperationException("This object needs to be configured before you can use it");
        }

        if (couleurDefaut)
            OccupiedCellColor = initialColor;

        var colorToApply = OccupiedCell.GetComponent<SpriteRenderer>();

        // Fade example: with a delay of 0.8 s the lerp factor is 0.5; from 1.3 s on it is clamped
        // to 1 and the colour is fully the half-transparent one.
        if (InteractionDelay > MaxInteractionDelay)
        {
            var newColor = Color.Lerp(OccupiedCellColor, _occupiedCellTransparentColor,
                Mathf.Clamp01(InteractionDelay - MaxInteractionDelay));
            colorToApply.color = newColor;
            return;
        }

        // Within the delay, for example right after a move, the full colour is put back.
        if (colorToApply.color == OccupiedCellColor)
        {
            return;
        }
        colorToApply.color = OccupiedCellColor;
    }
    /// <summary>
    ///     The drawn line size.
    /// </summary>
    public int DrawSize
    {
        get
        {
            return _drawSize;
        }
        set
        {
            // Clamped to 1..2. Width is 0.06·size², so size 1 gives 0.06 and size 2 gives 0.24,
            // scaled by the cell size.
            _drawSize = Mathf.Clamp(value, 1, 2); // DD2D On supprime la possibilité d'avoir un trait fin
            var width = 0.06f * Mathf.Pow(_drawSize, 2);
            _pathRenderer.SetWidthAndSize(width * GridScript.AbsoluteCellSize, _drawSize);
        }
    }

    /// <summary>
    ///     The drawn line color.
    /// </summary>
    public Color DrawColor
    {
        get
        {
            return _pathRenderer.LineColor;
        }
        set
        {
            _pathRenderer.LineColor = value;
        }
    }

    /// <summary>
    ///     Seconds since the last interaction.
    /// </summary>
    public float InteractionDelay
    {
        get
        {
            return (Time.time - _lastInteractionTime);
        }
    }

    /// <summary>
    ///     Convinience property to use the default cell color.
    /// </summary>
    Color DefaultCellColor
    {
        get
        {
            return GridScript.CellColor;
        }
    }
    /// <summary>
    ///     The rotation of the arrow in degrees snapped to 45°.
    /// </summary>
    int ArrowRotation
    {
        get
        {
            // Euler z falls within 0..360, so this returns 0..360 rounded, not a signed angle.
            return Mathf.RoundToInt(Arrow.transform.localRotation.eulerAngles.z);
        }

        set
        {
            Arrow.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, value));
        }
    }

    /// <summary>
    ///     The bounds of the object (i.e. the gridmap).
    /// </summary>
    public Bounds Limits
    {
        get
        {
            return GridScript.gameObject.Bounds();
        }
    }

    // La forme de l'objet modifiée pour prendre en compte l'endroit où le joueur a placé la main au moment de déplacer l'objet
    public Forme Forme 
    { 
        get
        {
            return this._forme;
        }
        set
        {
            // The unmodified shape is kept so ApplyMovement can rebuild the screen-relative shape
            // from it after each move.
            formeOrigine = value;
            Vector3 posEcran = Camera.main.WorldToScreenPoint(transform.position);

            List<Sommet> sommets = formeOrigine.lesSommets;
            List<Sommet> sommetsScreen = transformeToUnity(sommets, posEcran);

            _forme = new Forme(sommetsScreen);
            _forme.numeroObjet = formeOrigine.numeroObjet;
        }
    }

    // La forme originale, telle qu'elle a été envoyée par la PQ (mais traitée) pour l'analyse
    public Forme formeOrigine
    {
        get;
        set;
    }

    /// <summary>
    /// Treats vertex coordinates as pixel offsets from the object's screen position and converts
    /// each one to world space on the main camera.
    /// </summary>
    public List<Sommet> transformeToUnity(List<Sommet> sommets, Vector3 posEcran)
    {
        List<Sommet> ret = new List<Sommet>();

        foreach (Sommet sommet in sommets)
        {
            Vector3 screen = new Vector3((float)sommet.x + posEcran.x, (float)sommet.y + posEcran.y, 0);
            Vector3 unity = Camera.main.ScreenToWorldPoint(screen);

            ret.Add(new Sommet(unity.x,unity.y));
        }
        return ret;
    }
    /// <summary>
    ///     Initializes the tangible object with the required data.
    /// </summary>
    public void Configure(GridScript gridScript, int objectNumber, GameObject occupiedCell, int arrowRotation, Color cellColor, Forme figure)
    {
        // Colliders
        BoxCollider2D[] colliders = GetComponents<BoxCollider2D>();

        // Index 2 is used for the backward collider, so the object needs at least three
        // BoxCollider2D components, in that order.
        _forwardCollider = colliders[0];
        _backwardCollider = colliders[2];

        // Save
        this.GridScript = gridScript;
        this.OccupiedCellColor = cellColor;
        initialColor = cellColor;
        this._pathRenderer = GetComponent<PathRendererScript>();
        DrawColor = initialColor;
        DrawSize = 1;
        this._occupiedCellTransparentColor = OccupiedCellColor;
        this._occupiedCellTransparentColor.a = 0.5f;
        this.TangibleObjectNumber = objectNumber;
        // OccupiedCell needs _pathRenderer and GridScript, so it has to be set after them.
        this.OccupiedCell = occupiedCell;
        transform.position = OccupiedCell.transform.position;
        this._objectRotation = arrowRotation;
        // Forme must be set before derniereFormePresente is built because derniereFormePresente
        // copies its precision from formeOrigine.
        this.Forme = figure; // la forme envoyée par l'analyseur fonctionne du côté du joeur, mais pas du côté du grand écran. 
        derniereFormePresente =new Forme( figure.lesSommets);
        derniereFormePresente.precision = formeOrigine.precision;
        // Snapped to the nearest multiple of 45, for example 100 gives 90 and 113 gives 135.
        this.ArrowRotation = 45 * Mathf.RoundToInt(arrowRotation / 45.0f);

        // Update
        UpdateColliders();
        this._isConfigured = true;
    }

    /// <summary>
    ///     Applies the status of the tangible object based on user interaction.
    /// </summary>
    public void ApplyUserInteraction(Square square, RaycastHit2D hit)
    {
        Movement? movement = null;

        // In simulation the stored angle is left unchanged and only the arrow/angle difference
        // drives rotation.
        if (!simul) {
            // L'angle de l'objet est mis à jour simplement à partir de l'impact sur la table tactile
            _objectRotation = square.GetClosestRotation(this._objectRotation);
            _objectRotation = ( _objectRotation + 360) % 360;
        }

        var arrowRotationInDegrees = Mathf.Repeat(45 * Mathf.RoundToInt(_objectRotation / 45.0f), 360);
        // A difference of ±45 or more is handled as a single 45° turn; smaller differences let a
        // hit on a collider count as a move.
        var arrowRotationDelta = Mathf.RoundToInt(MathUtil.SignedDeltaAngle(ArrowRotation, arrowRotationInDegrees));

        // Angle has changed from the correct orientation.
        if (arrowRotationDelta >= 45)
        {
            // We snap to 45 degrees and send the last movement returned by GetClosestRotation.
            movement = Movement.RotateRight;
        }
        else if (arrowRotationDelta <= -45)
        {
            // See above but rotating left instead of right.
            movement = Movement.RotateLeft;
        }
        else if (hit.collider == _forwardCollider)
        {
            // Collision with the forward collider.
            movement = Movement.MoveForward;
        }
        else if (hit.collider == _backwardCollider)
        {
            // Collision with the backwards collider.
            
            movement = Movement.MoveBackwards;
        }

        ApplyMovement(movement, true);
    }

    /// <summary>
    /// Shape-based detection: a shift of the centre by at least 0.9 is treated as a step, and
    /// anything else is examined for a turn.
    /// </summary>
    public void ApplyUserInteraction(Forme formePresente)
    {
        // The new shape inherits the precision of the previous one before replacing it.
        formePresente.precision = derniereFormePresente.precision;
        derniereFormePresente = formePresente;
        Movement? movement = null;
        
        Sommet centre = SommetsUtil.getCentre(formePresente.lesSommets);
        Vector3 posTangible = transform.position;
        Vecteur translation= new Vecteur( new Sommet(posTangible.x, posTangible.y), centre);
        if(translation.taille>=0.9)
            movement = determineMvt(translation);

        if(movement==null)
        {
            var arrowRotationInDegrees = Mathf.Repeat(45 * Mathf.RoundToInt(_objectRotation / 45.0f), 360);
            var arrowRotationDelta = Mathf.RoundToInt(MathUtil.SignedDeltaAngle(ArrowRotation, arrowRotationInDegrees));

            //si appel par simul, l'objet doit arriver dans la  position apres avoir fait un mouvement,
            //sinon sa rotation va bloquer
            if(!simul){
                arrowRotationDelta = 0;
                
                // Example: a player rotation of 10 against an object angle of 315 gives -305, and
                // the +360 variant 55 is smaller, so the result is a right turn.
                int deltaIndicateurJoueur = (int)formePresente.rotation - this._objectRotation;
                int deltaAlt = deltaIndicateurJoueur + 360;
                
                
                if(deltaAlt<Mathf.Abs(deltaIndicateurJoueur))// l'angle entre l'objet et le joueur est plus petit dans cette direction  
                    deltaIndicateurJoueur = deltaAlt;

                // The later checks overwrite this one, which makes the final ≥313 test the one
                // that counts; 313..359 therefore gives no turn.
                if(deltaIndicateurJoueur>315-2) // on veut assurer une bonne sensibilité aux valeurs limites
                    arrowRotationDelta= 0;
            
                if(deltaIndicateurJoueur>43) 
                    arrowRotationDelta = 45;

                if(deltaIndicateurJoueur < -43 || deltaIndicateurJoueur > 180)
                    arrowRotationDelta = -45;

                if (deltaIndicateurJoueur >= 315 - 2)
                    arrowRotationDelta = 0;
            }

            int save = this._objectRotation;

            if (arrowRotationDelta >= 45)
            {
                this._objectRotation = (this._objectRotation + 45) % 360;
                movement = Movement.RotateRight;
            }

            if (arrowRotationDelta <= -45)
            {
                this._objectRotation = (this._objectRotation - 45 + 360) % 360; // En C# modulo donne un resultat de même signe que le dividende pour additionner +360%360 
                movement = Movement.RotateLeft;
            }

            // In simulation the turn is reported but the stored angle is put back, because
            // ApplyMovement calls made by the player do not update it.
            if(simul)
                _objectRotation = save;
        }

        // DD2D Change the hue when we move the object for the first time
        // enables the object color to be changed to the color we want afterwards
        if(OccupiedCellColor == initialColor){
            OccupiedCellColor = Color.white;
            couleurDefaut = false;
        }

        if(movement != null)
            ApplyMovement(movement, true);
    }

    /// <summary>
    /// Each axis counts as moved only beyond ±0.4; the direction must match the current 45° heading
    /// exactly, otherwise null is returned.
    /// </summary>
    public Movement? determineMvt(Vecteur translation)
    {
        double seuil = 0.4;//ecart-type à partir duquel on considère qu'il y a eu un movement ( sinon, c'est du tremblement)
         Movement? movement = null;
        int deltaX = 0;
        if(translation.getX()>seuil)
            deltaX=1;
        if(translation.getX()<seuil*-1)
            deltaX=-1;

        int deltaY = 0;
        if(translation.getY()>seuil)
            deltaY=1;
        if(translation.getY()<seuil*-1)
            deltaY=-1;

        // Only exact multiples of 45 are matched; any other angle never produces a move.
        switch (_objectRotation)
            {
                case 0:
                if(deltaX==1 && deltaY==0)
                    movement=Movement.MoveForward;
                if(deltaX==-1 && deltaY==0)
                    movement=Movement.MoveBackwards;
                break;

                case 45:
                if(deltaX==1 && deltaY==1)
                    movement=Movement.MoveForward;
                if(deltaX==-1 && deltaY==-1)
                    movement=Movement.MoveBackwards;
                break;

                case 90:
                if(deltaX==0 && deltaY==1)
                    movement=Movement.MoveForward;
                if(deltaX==0 && deltaY==-1)
                    movement=Movement.MoveBackwards;
                break;

                case 135:
                if(deltaX==-1 && deltaY==1)
                    movement=Movement.MoveForward;
                if(deltaX==1 && deltaY==-1)
                    movement=Movement.MoveBackwards;
                break;

                case 180:
                if(deltaX==-1 && deltaY==0)
                    movement=Movement.MoveForward;
                if(deltaX==1 && deltaY==0)
                    movement=Movement.MoveBackwards;
                break;

                case 225:
                if(deltaX==-1 && deltaY==-1)
                    movement=Movement.MoveForward;
                if(deltaX==1 && deltaY==1)
                    movement=Movement.MoveBackwards;
                break;

                case 270:
                if(deltaX==0 && deltaY==-1)
                    movement=Movement.MoveForward;
                if(deltaX==0 && deltaY==1)
                    movement=Movement.MoveBackwards;
                break;

                case 315:  
                if(deltaX==1 && deltaY==-1)
                    movement=Movement.MoveForward;
                if(deltaX==-1 && deltaY==1)
                    movement=Movement.MoveBackwards;
                break;
            }

        if(movement ==null)
            print("deplacement impossible : x, y, rotation" + deltaX+","  + deltaY+ " "+ _objectRotation);
        return movement;
    }

    public void ApplyMovement(Movement? movement, bool isPlayerMovement = false)
    {
        // If we are here, we need to update things.
        if (movement != null)
        {
            switch (movement.Value)
            {
                case Movement.RotateRight:
                    {
                        ArrowRotation += 45;
                        // A player turn has already updated _objectRotation in
                        // ApplyUserInteraction; only key-driven turns update it here.
                        if (!isPlayerMovement) // si la rotation n'est pas  faite par le jouer mais  par la touche 
                        {
                            _objectRotation = (_objectRotation + 45) % 360;

                        }
                    }
                    break;
                case Movement.RotateLeft:
                    {
                        ArrowRotation -= 45;
                        if (!isPlayerMovement)
                        {
                            _objectRotation = (_objectRotation -45 + 360) % 360;  // En C# modulo donne un resultat de même signe que le dividende pour additionner +360%360 
                        }
                    }
                    break;
                case Movement.MoveForward:
                    // The move target is the centre of the directional collider, and
                    // UpdateOccupiedCell resolves it into a cell.
                    _lastInteractionPosition = _forwardCollider.bounds.center;
                    break;
                case Movement.MoveBackwards:
                    _lastInteractionPosition = _backwardCollider.bounds.center;
                    break;
            }
            if (isPlayerMovement)
            {
                // Only player movements are recorded by the interpreter.
                GridScript.Interpreter.RegisterMovement(TangibleObjectNumber, movement.Value);
            }
        }
        // The cell must be updated before the colliders so their offsets follow the new position
        // and the current arrow.
        UpdateOccupiedCell();
        UpdateColliders();
        this._lastInteractionTime = Time.time;
        // The shape is rebuilt from the original at the new screen position, which replaces the
        // translation UpdateOccupiedCell just applied.
        this.Forme = formeOrigine;
    }

    /// <summary>
    ///     Returns the tangible object occupying the given cell.
    /// </summary>
    public static TangibleObjectScript GetOccupyingObject(GameObject cell, TangibleObjectScript toIgnore = null)
    {
        if (cell == null)
        {
            return null;
        }

        return List().
            FirstOrDefault(tangible => tangible != toIgnore && tangible.GetComponent<TangibleObjectScript>().OccupiedCell == cell);
    }

    /// <summary>
    ///     Returns a List containing all the active TangibleObjectScript.
    /// </summary>
    public static List<TangibleObjectScript> List()
    {
        return FindObjectsOfType<TangibleObjectScript>().ToList();
    }

    public static GameObject RaycastCell(Vector3 position)
    {
        var screenPoint = Camera.main.WorldToScreenPoint(new Vector3(position.x, position.y, Camera.main.transform.position.z));
        var ray = Camera.main.ScreenPointToRay(screenPoint);
        var layerMask = LayerMask.GetMask("GridLayer");

        var hit = Physics2D.Raycast(ray.origin, ray.direction, Mathf.Infinity, layerMask);
        if (hit.transform == null || hit.transform.tag != "Cell")
        {
            return null;
        }

        return hit.transform.gameObject;
    }

    public static TangibleObjectScript FindTangibleObject(int objectNumber)
    {
        var tangibles =
            from tangibleObject in List()
                select (tangibleObject.GetComponent<TangibleObjectScript>());
        if(tangibles.Count() > 0){
            // Null when no object has this number, as when there is no object at all.
            return tangibles.FirstOrDefault(tangibleObjectScript => tangibleObjectScript.TangibleObjectNumber == objectNumber);
        }
        return null;
    }

    public static TangibleObjectScript FindTangibleObjectNumber(int objectNumber)
    {
        GameObject[] tangibles = GameObject.FindGameObjectsWithTag("TangibleObject"); 
       
        if (tangibles == null || tangibles.Count() == 0) return null;

        int i = 0;
        while (i < tangibles.Length && tangibles[i].GetComponent<TangibleObjectScript>().TangibleObjectNumber != objectNumber)
            i++;

        if (i < tangibles.Length)
            return tangibles[i].GetComponent<TangibleObjectScript>();
        return null;
    }

    void UpdateColliders()
    {
        // Update colliders position.
        Vector3 forward = Arrow.transform.localRotation * Vector3.right;
        Vector3 sign = MathUtil.Sign(forward);
        // Turn signs of zero to 1, so object is only detected when you click on the direction it's pointing.
        _forwardCollider.offset = sign;
        _backwardCollider.offset = -sign;

        // Disable colliders that are not in the map anymore.
        if (!Limits.Contains(_forwardCollider.bounds.center))
        {
            // A zero offset overlaps the object itself, so a collider outside the map cannot cause
            // a move off the grid.
            _forwardCollider.offset = Vector2.zero;
        }

        if (!Limits.Contains(_backwardCollider.bounds.center))
        {
            _backwardCollider.offset = Vector2.zero;
        }
    }

    /// <summary>
    ///     Updates the occupied cell if needed.
    /// </summary>
    void UpdateOccupiedCell()
    {
        if (_lastInteractionPosition == null)
        {
            return;
        }

        var newCell = RaycastCell(_lastInteractionPosition.Value);
        _lastInteractionPosition = null; // Reset because we are using it.
        // A move into a cell held by another object, or this one, is ignored; the reset above
        // still consumes the stored target.
        var occupying = GetOccupyingObject(newCell);
        if (occupying != null)
        {
            // Cell is occupied, don't do anything.
            return;
        }

        var currentPosition = OccupiedCell.transform.position;
        OccupiedCell = newCell;
        var newPosition = newCell.transform.position;
        Vecteur translation = new Vecteur(new Sommet(currentPosition.x, currentPosition.y), new Sommet(newPosition.x, newPosition.y));

        // The shape is moved by the same vector as the object so later centre comparisons measure
        // from the new cell.
        _forme = new Forme(SommetsUtil.opTranslation(_forme.lesSommets, translation));

        _forme.numeroObjet = formeOrigine.numeroObjet;
        transform.position = OccupiedCell.transform.position;
    }
}
