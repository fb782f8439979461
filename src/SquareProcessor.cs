/*
 * Turns the current input into squares, or into recognised shapes for tangible objects, either
 * from a touch table or, in the editor, from the mouse and arrow keys. On a table, GetSquares
 * pairs touches into edges, keeps groups of at least four similar-length edges and tests every
 * four points for a square, while GetForme feeds untracked touch points to Reconnaissance against
 * each object's formeOrigine. On a PC a click selects an object and stores it with its former cell
 * color in static fields. Later arrow presses move or rotate that object, either as a translated
 * Forme or as a fake square around prevPosition. All state is static and shared by these paths, so
 * a click must come before arrow keys do anything, and setting reinit to true restores the
 * selected object's color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Processor that will turn arbitrary Touch collection into
/// System.Collections.Generic.IeNumerable&lt;Square.cs&gt;.
/// </summary>
public static class SquareProcessor
{
    /// <summary>
    /// Last selected position: the mouse screen position on a click, then shifted by each Up or
    /// Down press; both PC paths read and write it.
    /// </summary>
    public static Vector3 prevPosition;
    /// <summary>
    /// The selected object's OccupiedCellColor before it was painted white, put back on the next
    /// click or when reinit is set to true.
    /// </summary>
    static Color oldColor;
    /// <summary>
    /// Object chosen by the last click; arrow keys act only on it and do nothing while it is null.
    /// </summary>
    static TangibleObjectScript oldObj;
    internal class RaycastHitDistanceComparer : IComparer<RaycastHit2D>
    {
        /// <summary>
        /// Orders hits by how far the hit point lies from the hit object's transform position, so
        /// after sorting the first hit is the one closest to its own object's position.
        /// </summary>
        public int Compare(RaycastHit2D hitA, RaycastHit2D hitB)
        {
            var distanceA = Vector3.Distance(hitA.point, hitA.transform.position);
            var distanceB = Vector3.Distance(hitB.point, hitB.transform.position);
            return distanceA.CompareTo(distanceB);
        }
    }
    /// <summary>
    /// Distance from prevPosition to each fake-square vertex; the vertices start on the four axes,
    /// so a side is about 42·√2 ≈ 59.4.
    /// </summary>
    private const float FakeSquareExtent = 42;
    /// <summary>
    /// Set 225 degrees ahead of the selected object's _objectRotation on each click, and in
    /// GetMouseSquare turned by the same steps as the object.
    /// </summary>
    private static float _fakeSquareRotation = 45;

    private static bool valReinit;
    public static bool reinit { get {return valReinit; } set {
            // Only an assignment of true puts the old color back; the false assignments in the
            // click paths leave the white highlight in place.
            if(oldObj!=null && value)
            {
                oldObj.OccupiedCellColor = oldColor;
            }
            valReinit = value;
        } }

    /// <summary>
    /// Filters the touches to keep the squares.
    /// </summary>
    /// <returns>The squares.</returns>
    public static IEnumerable<Square> GetSquares(CalibrationConfiguration calibration)
    {
        // The editor, or a missing calibration, falls back to the mouse-driven fake square;
        // otherwise Minimum, Maximum and Precision bound the edge lengths.
        if (Application.isEditor ||
            calibration == null) {
            return GetMouseSquare();
        }

        return GetSquares(calibration.Minimum,
            calibration.Maximum,
            calibration.Precision);
    }
    public static IEnumerable<Square> GetSquares(CalibrationConfiguration calibration, LayerMask layer)
    {
        // The layer is stored statically for the raycast in getObjectConcernee; the one-argument
        // overload keeps whichever layer was last stored here.
        _layer = layer;

        if (Application.isEditor ||
            calibration == null)
        {
            return GetMouseSquare();
        }

        return GetSquares(calibration.Minimum,
            calibration.Maximum,
            calibration.Precision);
    }

    /// <summary>
    /// One SuiviTouche per slot, indexed by fingerId and rebuilt on every table pass.
    /// </summary>
    private static SuiviTouche[] suivi;

    private static LayerMask _layer;

    #region API
    public static List<Forme> GetForme(TangibleObjectScript[] tangibleObjet)
    {
        // One or two touches yield null with no PC fallback; with no touches, only a click or an
        // arrow press this frame leads to traitementPc.
        if (Input.touchCount > 0)
        {
            if (Input.touchCount < 3)
            {
                return null;
            }
            else
            {
                return traitementTable(tangibleObjet);
            }
        }
        else if (ActionPc())
        {
            return traitementPc(tangibleObjet);
        }
        else return null;
    }
    #endregion
    #region reconnaissance 


    /// <summary>
    /// Traitement de la reconnaissance de forme sur table
    /// </summary>
    /// <param name="tangibleObjet"></param>
    private static List<Forme> traitementTable(TangibleObjectScript[] tangibleObjet)
    {
        // A single null entry makes the whole pass return null before any touch is read.
        if (tangibleObjet == null) { Debug.Log("Tangible Object null !!!"); return null; }
        for(var i = 0; i<tangibleObjet.Length; i++)
            if (tangibleObjet[i] == null) { Debug.Log("Tangible Object["+i+" null !!!"); return null; }

        // Fresh slots on each call, so no slot carries formeAssocie over from an earlier frame;
        // each touch writes to the slot at its fingerId, which has to be below 40.
        initialiserSuivi();
        List<Sommet> horsForme = new List<Sommet>();

        for (int i = 0; i < Input.touchCount; i++)
        {
            suivi[Input.GetTouch(i).fingerId].nouvelleValeur(Input.GetTouch(i));
            suivi[Input.GetTouch(i).fingerId].traite = true;
        }
        // horsForme receives the positions of the slots that pass the filter in constituerNuage.
        constituerNuage(horsForme);
        if (horsForme.Count == 0)
        {
            // il n'y a pas de sommet candidat pour une forme 
            return null;
        }


        List<Forme> formeReconnue = new List<Forme>();
        List<Forme> modeles = new List<Forme>();
        foreach (TangibleObjectScript objet in tangibleObjet)
        {
            modeles.Add(objet.formeOrigine);
        }

        for (int i = 0; i < modeles.Count; i++)
        {
            // A model needing more vertices than there are candidate points cannot match and is
            // skipped.
            if (modeles[i].getNombreSommet() > horsForme.Count)
            {
                continue;
            }
            Reconnaissance reco = new Reconnaissance();
            reco.modele = modeles[i];
            // Each model gets its own Reconnaissance with the whole cloud, so the same points can
            // be tested against several models.
            foreach (Sommet sommet in horsForme)
            {
                reco.nuage.Add(sommet);
            }
            List<Forme> formesImpliquees = reco.detecter();
            if (formesImpliquees.Count > 0)
            {
                // The object is looked up by numeroObjet rather than taken from the array, and a
                // missing one drops all of this model's detections.
                var objTang = TangibleObjectScript.FindTangibleObjectNumber(modeles[i].numeroObjet);
                if (objTang == null)
                {
                    Debug.Log("aucun objet de numero " + modeles[i].numeroObjet);
                    continue;
                }
                for (int j = 0; j < formesImpliquees.Count; j++)
                {
                    // c'est necessaire pour vérifier que les formes reconnus sont dans le bon carré ascii
                    Sommet centre = SommetsUtil.getCentre(formesImpliquees[j].lesSommets);
                    Vector3 vCentre = new Vector3((float)centre.x, (float)centre.y, 0);
                    // Projects the shape's screen center into world space at the object's depth;
                    // only shapes whose center lies within 1.9 world units of the object are kept.
                    Vector3 projSphere = Camera.main.ScreenToWorldPoint(vCentre);
                    projSphere.z = objTang.transform.position.z;
                    float distance = Vector3.Distance(projSphere, objTang.transform.position);
                    if (distance < 1.9f)
                    {
                        List<Sommet> formeTransposee = objTang.transformeToUnity(formesImpliquees[j].lesSommets, objTang.transform.position);
                        Forme f = new Forme(formeTransposee);
                        f.numeroObjet = modeles[i].numeroObjet;
                        // Rotation is computed on the detected shape against its model, then
                        // copied onto the transposed Forme.
                        formesImpliquees[j].calculMoyenneRotation(modeles[i]);
                        f.rotation = formesImpliquees[j].rotation;
                        formeReconnue.Add(f);
                    }
                }
            }

        }

        return formeReconnue;
    }

    /// <summary>
    /// constitue le nuage de sommet à partir de la liste des points de contact
    /// avec l'écran non associé à une forme supprimé
    /// </summary>
    /// <param name="horsForme">la liste des sommets retournée </param>
    private static void constituerNuage(List<Sommet> horsForme)
    {
        for (int i = 0; i < suivi.Length; i++)
        {
            // Keeps a slot only if no Forme is bound to it, its numeroSommet is not -3 and its x
            // is positive.
            if (suivi[i].formeAssocie == null
                && suivi[i].numeroSommet != -3
                && suivi[i].x > 0)
            {
                Sommet sommet = new Sommet(suivi[i].x, suivi[i].y);
                horsForme.Add(sommet);
            }

        }
    }

    /// <summary>
    /// Si la destruction est detectée 
    /// on supprime les suivi des sommets formant cette forme
    /// </summary>
    /// <param name="forme"></param>
    private static void supprimerForme(Forme forme)
    {

        for (int i = 0; i < suivi.Length; i++)
        {
            // Matching is by hash code, so any Forme with the same hash counts as this one.
            if (suivi[i].formeAssocie != null
                && suivi[i].formeAssocie.GetHashCode() == forme.GetHashCode())
            {
                suivi[i].detruite();
            }
        }
    }

    private static void initialiserSuivi()
    {
        suivi = new SuiviTouche[40];
        for (int i = 0; i < suivi.Length; i++)
        {
            suivi[i] = new SuiviTouche();
        }
    }
    #endregion
    #region pc
    private static List<Forme> traitementPc(TangibleObjectScript[] tangibleObjet)
    {
        // A click takes priority over arrow keys in the same frame; while reinit is true, arrows
        // are only logged.
        if (Input.GetMouseButtonDown(0))
        {
            return traitementClic(tangibleObjet);
        }
        else if(!reinit)
        {
            return traitementFleches();
        }
        else
        {
            Debug.Log("reinit " + reinit);
        }
        return null;
    }

    private static List<Forme> traitementFleches()
    {
        var objTang = oldObj;
        if (objTang == null)
            return null;

        objTang.simul = true;

        List<Forme> retour = new List<Forme>();

        bool rotationAntiHoraire = Input.GetKeyDown(KeyCode.LeftArrow);
        bool rotationHoraire = Input.GetKeyDown(KeyCode.RightArrow);
        if (rotationAntiHoraire)
        {
            // Left adds 45; right adds 315, which modulo 360 is the same as taking away 45 while
            // staying in 0..359. A rotation key returns right away, so it never moves the piece in
            // the same frame.
            objTang._objectRotation = (objTang._objectRotation + 45)%360;
            retour.Add(objTang.Forme);
            return retour;
        }
        else if (rotationHoraire)
        {
            objTang._objectRotation = (objTang._objectRotation + 315)%360;
            retour.Add(objTang.Forme);
            return retour;
        }

        // curPosition keeps the position from before the move, so the translation below is exactly
        // the step just applied; when no Up or Down press changed prevPosition, the vector is zero
        // and the shape stays where it was.
        Vector3 curPosition = prevPosition;
        float increment = 1.1f;
        // Up negates the step, so every switch case moves the other way: at rotation 0, Down gives
        // x - 1.1 and Up gives x + 1.1.
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            increment = -1.1f;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.UpArrow))
        {
            // Only multiples of 45 from 0 to 315 move the point; any other angle is logged and
            // leaves prevPosition unchanged.
            switch (objTang._objectRotation)
            {
                case 0:
                    prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y, prevPosition.z);
                    break;
                case 45:
                    prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y - increment, prevPosition.z);
                    break;
                case 90:
                    prevPosition = new Vector3(prevPosition.x, prevPosition.y - increment, prevPosition.z);
                    break;
                case 135:
                    prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y - increment, prevPosition.z);
                    break;
                case 180:
                    prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y, prevPosition.z);
                    break;
                case 225:
                    prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y + increment, prevPosition.z);
                    break;
                case 270:
                    prevPosition = new Vector3(prevPosition.x, prevPosition.y + increment, prevPosition.z);
                    break;
                case 315:
                    prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y + increment, prevPosition.z);
                    break;
                default:
                    Debug.Log("angle :" + objTang._objectRotation);
                    break;
            }
        }
        List<Sommet> formeObjet = objTang.Forme.lesSommets;
        // Translates the object's current Forme vertices by the vector from the old to the new
        // prevPosition.
        List<Sommet> formeTransfo = SommetsUtil.opTranslation(formeObjet, new Vecteur(new Sommet(curPosition.x, curPosition.y), new Sommet(prevPosition.x, prevPosition.y)));
        Forme forme = new Forme(formeTransfo);
        // The new Forme takes its object number from formeOrigine.
        forme.numeroObjet = objTang.formeOrigine.numeroObjet;
        retour.Add(forme);
        return retour;
    }

    private static List<Forme> traitementClic(TangibleObjectScript[] tangibleObjet)
    {
        if (oldObj != null)
        {
            oldObj.OccupiedCellColor = oldColor;
        }

        Vector3 mousePosition = Input.mousePosition;
        Vector3 vMouse = new Vector3(mousePosition.x, mousePosition.y, 0);
        Vector3 projTotem = Camera.main.ScreenToWorldPoint(vMouse);
        // The mouse is projected into world space at the first object's depth, so the array must
        // hold at least one object.
        projTotem.z = tangibleObjet[0].transform.position.z;
        int k = 0;
        // Stops at the first object whose position lies within 1 world unit of the projected
        // click, so array order decides between overlapping objects.
        for (; k < tangibleObjet.Length && Vector3.Distance(projTotem, tangibleObjet[k].transform.position) > 1; k++)
        {
        }
        if (k >= tangibleObjet.Length)
        {
            return null;    // clic non effectuée sur un objet tangible
        }
        // Stores the raw screen mouse position, not the projected one.
        prevPosition = mousePosition;
        oldObj = tangibleObjet[k]; oldObj.simul = true;
        oldColor = tangibleObjet[k].OccupiedCellColor;
        tangibleObjet[k].OccupiedCellColor = Color.white;
        tangibleObjet[k].couleurDefaut = false;
        // This reset the rotation of the fake square.
        _fakeSquareRotation = (tangibleObjet[k]._objectRotation + 225) % 360;
        reinit = false;
        List<Forme> retour = new List<Forme>();
        // Returns the selected object's Forme unchanged; nothing has moved yet.
        retour.Add(tangibleObjet[k].Forme);
        return retour;
    }

    /// <summary>
    /// true si une action à lieu sur le pc 
    /// </summary>
    /// <returns></returns>
    private static bool ActionPc()
    {
        // These are the same keys that traitementPc and traitementFleches react to; any other
        // input counts as no action.
        if (Input.GetMouseButtonDown(0))
        {
            return true;
        }
        else if (Input.GetKeyDown(KeyCode.UpArrow) ||
                 Input.GetKeyDown(KeyCode.DownArrow) ||
                 Input.GetKeyDown(KeyCode.RightArrow) ||
                 Input.GetKeyDown(KeyCode.LeftArrow))
        {
            return true;
        }
        return false;
    }
    #endregion pc

    /// <summary>
    /// Creates a square on the target position
    /// </summary>
    /// <returns></returns>
    private static IEnumerable<Square> GetMouseSquare()
    {
        var squares = new List<Square>();
        // A click only selects: it records prevPosition, highlights the object and returns an
        // empty list, even when an object is hit.
        if (Input.GetMouseButtonDown(0))
        {
            if (oldObj != null)
            {
                oldObj.OccupiedCellColor = oldColor;
            }
            prevPosition = Input.mousePosition;
            var tangibleObjet = getObjectConcernee();
            // A miss returns an empty list but keeps oldObj, whose color was already restored
            // above.
            if (tangibleObjet == null)
            {
                return squares;
            }
            oldObj = tangibleObjet;
            oldColor = tangibleObjet.OccupiedCellColor;
            tangibleObjet.OccupiedCellColor = Color.white;
            tangibleObjet.couleurDefaut = false;
            // This reset the rotation of the fake square.
            _fakeSquareRotation = (tangibleObjet._objectRotation + 225) % 360;
            reinit = false;
            return squares;
        }

        // Without a click, nothing is produced while reinit is true or in a frame with no arrow
        // key pressed.
        if (reinit)
        {
            return squares;
        }
        else if (!(Input.GetKeyDown(KeyCode.UpArrow) ||
            Input.GetKeyDown(KeyCode.DownArrow) ||
            Input.GetKeyDown(KeyCode.RightArrow) ||
            Input.GetKeyDown(KeyCode.LeftArrow)))
        {
            return squares;
        }

        var currentObject = oldObj;
        if (currentObject != null)
        {
            // Moves in steps of GridScript.tailleCellule screen units along the object's facing;
            // e.g. rotation 45 with Up adds the step to both x and y.
            int increment = GridScript.tailleCellule;
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                switch (currentObject._objectRotation)
                {
                    case 0:
                        prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y, prevPosition.z);
                        break;
                    case 45:
                        prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y + increment, prevPosition.z);
                        break;
                    case 90:
                        prevPosition = new Vector3(prevPosition.x, prevPosition.y + increment, prevPosition.z);
                        break;
                    case 135:
                        prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y + increment, prevPosition.z);
                        break;
                    case 180:
                        prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y, prevPosition.z);
                        break;
                    case 225:
                        prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y - increment, prevPosition.z);
                        break;
                    case 270:
                        prevPosition = new Vector3(prevPosition.x, prevPosition.y - increment, prevPosition.z);
                        break;
                    case 315:
                        prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y - increment, prevPosition.z);
                        break;
                    default:
                        Debug.Log("angle :" + currentObject._objectRotation);
                        break;
                }
            }
            // Down is the opposite of Up at every angle, so pressing both in one frame leaves
            // prevPosition where it started.
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                switch (currentObject._objectRotation)
                {
                    case 0:
                        prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y, prevPosition.z);
                        break;
                    case 45:
                        prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y - increment, prevPosition.z);
                        break;
                    case 90:
                        prevPosition = new Vector3(prevPosition.x, prevPosition.y - increment, prevPosition.z);
                        break;
                    case 135:
                        prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y - increment, prevPosition.z);
                        break;
                    case 180:
                        prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y, prevPosition.z);
                        break;
                    case 225:
                        prevPosition = new Vector3(prevPosition.x + increment, prevPosition.y + increment, prevPosition.z);
                        break;
                    case 270:
                        prevPosition = new Vector3(prevPosition.x, prevPosition.y + increment, prevPosition.z);
                        break;
                    case 315:
                        prevPosition = new Vector3(prevPosition.x - increment, prevPosition.y + increment, prevPosition.z);
                        break;
                    default:
                        Debug.Log("angle :" + currentObject._objectRotation);
                        break;
                }
            }


            bool rotationAntiHoraire = Input.GetKeyDown(KeyCode.LeftArrow);
            bool rotationHoraire = Input.GetKeyDown(KeyCode.RightArrow);
            // Left adds 45 and Right adds 315 to both angles, one step either way; pressing both
            // adds a full 360, which cancels after the modulo.
            if (rotationAntiHoraire)
            {
                currentObject.simul = true;
                currentObject._objectRotation += 45;
                _fakeSquareRotation += 45;
            }
            if (rotationHoraire)
            {
                currentObject.simul = true;
                currentObject._objectRotation += 315;
                _fakeSquareRotation += 315;
            }
            // Taking the remainder after the additions keeps both angles in 0..359 as long as they
            // started there, which the switch cases above depend on.
            currentObject._objectRotation = currentObject._objectRotation % 360;
            _fakeSquareRotation %= 360;

            // Four points on the axes at FakeSquareExtent from prevPosition are rotated about it
            // by _fakeSquareRotation and flattened to 2D, giving the square's corners.
            var squareRotation = Quaternion.Euler(0, 0, _fakeSquareRotation);
            var potentialVertices = new Vector3[]
                {
                    prevPosition + Vector3.right * FakeSquareExtent,
                    prevPosition + Vector3.up * FakeSquareExtent,
                    prevPosition + Vector3.left * FakeSquareExtent,
                    prevPosition + Vector3.down * FakeSquareExtent
                }
                .ToList()
                .ConvertAll(vector3 => vector3.RotateAroundPoint(prevPosition, squareRotation))
                .ConvertAll(vector3 => new Vector2(vector3.x, vector3.y));
            squares.Add(new Square(potentialVertices));
        }
        return squares;
    }

    /// <summary>
    /// Retourne le tangible object concerné par le prevPosition
    /// pour éviter de dédoubler le calcul du vecteur 
    /// </summary>
    /// <returns></returns>
    private static TangibleObjectScript getObjectConcernee()
    {
        // Uses prevPosition, which the caller has just set to the mouse position.
        Vector3 mousePosition = prevPosition;
        Ray mouseRay = Camera.main.ScreenPointToRay(mousePosition);
        // Casts a ray from the camera through the stored point, taking 2D hits on _layer only; an
        // empty hit list means no object was clicked.
        List<RaycastHit2D> hits = Physics2D.RaycastAll(mouseRay.origin, mouseRay.direction, float.PositiveInfinity, _layer).ToList();
        if (hits.Count == 0) { return null; }
        hits.Sort(new RaycastHitDistanceComparer());
        var closestHit = hits.First();
        // Returns null when the closest hit has no TangibleObjectScript, even if a farther hit
        // does.
        return closestHit.transform.gameObject.GetComponent<TangibleObjectScript>();
    }

    /// <summary>
    /// Finds the squares formed by the current touches.
    /// </summary>
    /// <returns>The squares.</returns>
    /// <param name="minEdgeLength">Minimum edge length.</param>
    /// <param name="maxEdgeLength">Maximum edge length.</param>
    /// <param name="precision">Tolerance on edge lengths.</param>
    private static IEnumerable<Square> GetSquares(float minEdgeLength,
        float maxEdgeLength,
        float precision)
    {
        var edges = new List<KeyValuePair<KeyValuePair<Vector2, Vector2>, float /* distance */>> ();
        // Every pair from Choose(2) whose distance falls within [minEdgeLength, maxEdgeLength]
        // becomes a candidate edge stored with its length.
        foreach (var touches in Input.touches.Choose(2)) {
            var touchA = new Vector2 (touches [0].position.x, touches [0].position.y);
            var touchB = new Vector2 (touches [1].position.x, touches [1].position.y);
            var currentDistance = Vector2.Distance (touchA, touchB);
            if (minEdgeLength <= currentDistance
                && currentDistance <= maxEdgeLength)
            {
                edges.Add(new KeyValuePair<KeyValuePair<Vector2, Vector2>, float>(new KeyValuePair<Vector2, Vector2>(touchA, touchB), currentDistance));
            }
        }

        #region calibration with sorting
        // Sorting by length puts edges of similar length next to each other, forming the runs the
        // loop below counts.
        edges.Sort(delegate(KeyValuePair<KeyValuePair<Vector2, Vector2>, float> a,
            KeyValuePair<KeyValuePair<Vector2, Vector2>, float> b) {
            return a.Value.CompareTo(b.Value);
        });

        var edgesKeeped = 0;
        var distanceCounts = new List<int>();
        while (edgesKeeped != edges.Count)
        {
            // Counts the run from edgesKeeped to the last edge within precision of it; runs of
            // four or more are kept and recorded, and shorter ones are removed so the next run
            // slides into edgesKeeped. e.g. lengths 10, 10.2, 10.3, 10.4, 30 with precision 0.5:
            // the first run of 4 is kept, the lone 30 is removed, and the loop ends with 4 edges.
            var distanceCount = edges.FindLastIndex(e => Mathf.Abs(e.Value - edges [edgesKeeped].Value) <= precision) - edgesKeeped + 1;
            if(distanceCount >= 4)
            {
                edgesKeeped += distanceCount;
                distanceCounts.Add(distanceCount);
            }
            else
            {
                edges.RemoveRange(edgesKeeped, distanceCount);
            }
        }
        #endregion

        var squares = new List<Square>();
        var previousDistanceCount = 0;
        foreach(var distanceCount in distanceCounts) {
            // The endpoints of one length group, with duplicates merged, so a point shared by
            // several edges counts once.
            var commonVertices = new HashSet<Vector2>();
            for (int distanceLine = previousDistanceCount; distanceLine < previousDistanceCount + distanceCount; distanceLine++)
            {
                var edge = edges[distanceLine];
                var touches = edge.Key;
                commonVertices.Add(touches.Key);
                commonVertices.Add(touches.Value);
            }

            // Every set of four is tested, even the only one of exactly four points.
            var potentialVerticesList = commonVertices.ToArray().Choose(4);
            foreach (var potentialVertices in potentialVerticesList)
            {
                bool isSquare = true;
                {
                    var sortedIndexes = new List<int>();
                    for (int i = 1; i < 4; ++i)
                    {
                        sortedIndexes.Add(i);
                    }
                    // Orders the other three points by their distance from point 0; the nearest is
                    // taken as a neighbour.
                    sortedIndexes.Sort((u, v) => Vector2.Distance(potentialVertices[0], potentialVertices[u]).CompareTo(Vector2.Distance(potentialVertices[0], potentialVertices[v])));
                    var nearestIndex = sortedIndexes [0];
                    var indexesByDistanceToNearest = new List<int>();
                    for (int i = 0; i < 4; ++i) {
                        if (i != nearestIndex) {
                            indexesByDistanceToNearest.Add (i);
                        }
                    }
                    // Orders the other three points by their distance from the nearest one, so
                    // index 1 is its second-closest point.
                    indexesByDistanceToNearest.Sort((u, v) => Vector2.Distance(potentialVertices[nearestIndex], potentialVertices[u]).CompareTo(Vector2.Distance(potentialVertices[nearestIndex], potentialVertices[v])));
                    // Compares two side lengths from point 0, then the two diagonals, then two
                    // more sides, each within precision.
                    isSquare = Mathf.Abs(Vector2.Distance(potentialVertices[0], potentialVertices[nearestIndex]) - Vector2.Distance(potentialVertices[0], potentialVertices[sortedIndexes[1]])) <= precision
                    && Mathf.Abs(Vector2.Distance(potentialVertices[nearestIndex], potentialVertices[sortedIndexes[1]]) - Vector2.Distance(potentialVertices[0], potentialVertices[sortedIndexes[2]])) <= precision
                    && Mathf.Abs(Vector2.Distance(potentialVertices[0], potentialVertices[nearestIndex]) - Vector2.Distance(potentialVertices[nearestIndex], potentialVertices[indexesByDistanceToNearest[1]])) <= precision;
                }
                // e.g. the unit square (0,0),(1,0),(0,1),(1,1): the sides 1 and 1 match, the
                // diagonals 1.414 and 1.414 match, and the second-closest point to (1,0) is also
                // at 1, so the four points pass.
                if (!isSquare)
                {
                    continue;
                }
                // Squares from every group are collected together, so one point may belong to
                // several of them.
                squares.Add(new Square(potentialVertices));
            }
            previousDistanceCount += distanceCount;
        }

        // Counts how many of the found squares use each point.
        var vertexOccurrenceCount = new Dictionary<Vector2, int>();
        foreach (var vertex in squares.SelectMany(square => square.Vertices))
        {
            if (!vertexOccurrenceCount.ContainsKey(vertex))
            {
                vertexOccurrenceCount.Add(vertex, 0);
            }
            ++vertexOccurrenceCount[vertex];
        }

        // e.g. 8 distinct points allow at most 2 squares; if 3 were found, they are sorted by the
        // summed counts of their vertices and the 2 sharing the fewest points are kept. When fewer
        // squares than that were found, Take keeps them all.
        var maxSquareCount = vertexOccurrenceCount.Keys.Count / 4;
        if (squares.Count != maxSquareCount)
        {
            squares.Sort(delegate(Square squareA, Square squareB)
            {
                return squareA.Vertices.ConvertAll(vertex => vertexOccurrenceCount[vertex]).Sum()
                    .CompareTo(squareB.Vertices.ConvertAll(vertex => vertexOccurrenceCount[vertex]).Sum());
            });
            squares = squares.Take(maxSquareCount).ToList();
        }
        return squares;
    }
}
