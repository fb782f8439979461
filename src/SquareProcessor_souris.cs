/*
 * Lets the mouse stand in for tangible objects, and also detects squares formed by real
 * multi-touch points. A left click within 0.5 world units of an object's centre selects it, saves
 * its colour in oldColor and turns it white. Later clicks 0.9 to 1.7 units from an object's centre
 * step the selected object one grid cell along its facing, and the scroll wheel turns it by 45
 * degrees. traitementPc and GetMouseSquare both read and write the same static selection state
 * (oldObj, oldColor, prevPosition, _fakeSquareRotation, reinit), so a click handled by one changes
 * what the other sees. The touch path groups pairwise edges by length and keeps four-point sets
 * whose sides and diagonals match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public static class SquareProcessor_souris{
    /// <summary>
    /// Half-diagonal of the simulated square: each vertex sits this far from prevPosition before
    /// rotation.
    /// </summary>
    private const float FakeSquareExtent = 42;
    /// <summary>
    /// Setting true while an object is selected puts back the colour saved at selection time. The
    /// selection itself stays in oldObj, so a later wheel turn or step still acts on it.
    /// </summary>
    public static bool reinit{
        get{ return valReinit; }
        set{ if(oldObj!=null && value)
                oldObj.OccupiedCellColor =oldColor ;
            valReinit=value;
        }
        }
    /// <summary>
    /// Angle in degrees applied to the simulated square. On selection it is set to the object's
    /// rotation plus 225, so an object at 90 gives (90+225)%360 = 315; the wheel then shifts it
    /// without wrapping.
    /// </summary>
    static float _fakeSquareRotation = 45;
    /// <summary>
    /// Screen-space anchor of the selected object: the mouse position at selection, then moved one
    /// cell per step click. It is also the centre of the simulated square and the point that
    /// getObjectConcernee raycasts from.
    /// </summary>
    public static Vector3 prevPosition;
    static Color oldColor;
    static TangibleObjectScript oldObj;
    static bool valReinit;
    /// <summary>
    /// Mouse variant: the calibration is not read, and the result is the simulated square or an
    /// empty list.
    /// </summary>
    public static IEnumerable<Square> GetSquares(CalibrationConfiguration calibration, TangibleObjectScript[] tangibleObjet) {
        return GetMouseSquare (tangibleObjet);
    }
    /// <summary>
    /// Per-point records read by constituerNuage and supprimerForme; the array stays null until
    /// initialiserSuivi runs.
    /// </summary>
    static SuiviTouche[] suivi;
    static LayerMask _layer;
	
    /// <summary>
    /// Stores the layer mask used by getObjectConcernee's raycast, then runs the touch-based
    /// detection with the calibrated edge range and tolerance.
    /// </summary>
    public static IEnumerable<Square> GetSquares(CalibrationConfiguration calibration, LayerMask layer) {		
		_layer = layer;
		return GetSquares (calibration.Minimum, calibration.Maximum, calibration.Precision);
	}

	//souris detection!
	public static List<Forme> GetForme(TangibleObjectScript[] tangibleObjet) {
		return traitementPc (tangibleObjet);
	}

	//le nuage est constitue des points non relies a une forme
	private static void constituerNuage(List<Sommet> horsForme){
		// Needs suivi to be filled by initialiserSuivi first. An entry joins the cloud only if it
		// has no associated shape, a numeroSommet other than -3 and a positive x; its coordinates
		// are copied into a new Sommet appended to horsForme.
		for (int i = 0; i < suivi.Length; i++) {
			if (suivi [i].formeAssocie == null && suivi [i].numeroSommet != -3 && suivi [i].x>0) {
				Sommet sDonne = new Sommet (suivi [i].x, suivi [i].y);
				horsForme.Add (sDonne);
			}
		}
	}

	private static void supprimerForme(Forme forme){
		for (int i = 0; i < suivi.Length; i++) {
			// Shapes are matched by hash code, so every entry whose shape hashes equal to forme is
			// destroyed, not just the first one.
			if(suivi[i].formeAssocie!=null && suivi [i].formeAssocie.GetHashCode () == forme.GetHashCode ()) {
				suivi [i].detruite ();
			}
		}
	}

	private static void initialiserSuivi(){
		// Fixed capacity of 40 entries; any earlier array and its state are replaced.
		suivi = new SuiviTouche[40];
		for (int i = 0; i < suivi.Length; i++) {
			suivi[i] = new SuiviTouche();
		}
	}




    
	private static List<Forme> traitementPc(TangibleObjectScript[] tangibleObjet){
		// A click takes priority. Without one, the wheel is read only if an object is already
		// selected; otherwise null is returned.
		if (Input.GetMouseButtonDown (0)) {
			
			return traitementClic (tangibleObjet);
		} else if(oldObj!=null){
			return detecterRotation ();
        }
		return null;
	}

	static private List<Forme> detecterRotation(){
		List<Forme> res = new List<Forme> ();
		// Any positive wheel delta turns by +45 degrees and any negative one by -45, whatever its
		// size. A zero delta yields an empty list rather than null.
		float val = Input.GetAxis ("Mouse ScrollWheel");
		if (val > 0) {
			// Adding 315 instead of subtracting 45 keeps the result in 0–359 under %: 0 becomes
			// 315, and 315 becomes (315+45)%360 = 0.
			oldObj._objectRotation  = (oldObj._objectRotation+45)%360;
			res.Add(oldObj.Forme);
		}else if (val<0){
			oldObj._objectRotation  = (oldObj._objectRotation+315)%360;
			res.Add(oldObj.Forme);
		}
		return res;
	}

	private static List<Forme> traitementClic(TangibleObjectScript[] tangibleObjet){
		// The previous selection gets its saved colour back before anything else, even if this
		// click selects nothing.
		if (oldObj != null)
			oldObj.OccupiedCellColor = oldColor;
		Vector3 mousePos = Input.mousePosition;
		Vector3 mousePos2D = new Vector3 (mousePos.x, mousePos.y , 0f);
		Vector3 worldPos = Camera.main.ScreenToWorldPoint (mousePos2D);
		// Uses the first object's depth so the distance test is in the objects' plane, which
		// requires tangibleObjet to be non-empty.
		worldPos.z = tangibleObjet[0].transform.position.z;
		int i = 0;
		// Finds the first object, in array order, whose centre lies within 1.7 world units of the
		// click. Later objects are not considered even if they are closer.
		while (i < tangibleObjet.Length && Vector3.Distance (worldPos,tangibleObjet [i].transform.position) > 1.7f) {
			i++;
		}
		//il parcours tous les objets et cherche si au moins un centre d'objet est a distance inferieur a 1.7!
		if (i >= tangibleObjet.Length) {
			return null;
		}
		//si une case est a distance. Case plus reinit true = flood
		if (Vector3.Distance (worldPos, tangibleObjet [i].transform.position) > 1.7f && reinit) {
			return null;
		}
		List<Forme> lf = new List<Forme>();
		//on a donc doit modifier un objet OU l'ajouter
		if (Vector3.Distance (worldPos, tangibleObjet [i].transform.position) < 0.5f) {
			// prevPosition is kept in screen pixels, which the step logic below relies on when it
			// compares against the mouse position.
			prevPosition = mousePos;
			oldObj = tangibleObjet [i];
			oldObj.simul = true;
			oldColor =tangibleObjet [i].OccupiedCellColor;
			tangibleObjet [i].OccupiedCellColor = Color.white;
			tangibleObjet [i].couleurDefaut = false;
            _fakeSquareRotation = (tangibleObjet[i]._objectRotation + 225) % 360;
			reinit = false;
			lf.Add (tangibleObjet [i].Forme);
			return lf;
		} else if (Vector3.Distance (worldPos, tangibleObjet [i].transform.position) < 0.9f) {
			lf.Add (tangibleObjet [i].Forme);
			return lf;
		} else {
            // A step click with no prior selection has nothing to move.
            if (oldObj == null)
                return null;

			int tailleCell = GridScript.tailleCellule;
			TangibleObjectScript obj = oldObj;
			Vector3 pos1 = new Vector3();
			Vector3 pos2 = new Vector3();
			// pos1 is one cell ahead of prevPosition along the object's facing and pos2 one cell
			// behind. With tailleCell 50, rotation 45 and prevPosition (200,100), pos1 = (250,150)
			// and pos2 = (150,50).
			switch (obj._objectRotation) {
			case 0:
				pos1 = new Vector3 (prevPosition.x + tailleCell, prevPosition.y, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x - tailleCell, prevPosition.y, prevPosition.z);
				break;
			case 45:
				pos1 = new Vector3 (prevPosition.x + tailleCell, prevPosition.y + tailleCell, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x - tailleCell, prevPosition.y - tailleCell, prevPosition.z);
				break;
			case 90:
				pos1 = new Vector3 (prevPosition.x, prevPosition.y + tailleCell,prevPosition.z);
				pos2 = new Vector3 (prevPosition.x, prevPosition.y - tailleCell, prevPosition.z);
				break;
			case 135:
				pos1 = new Vector3 (prevPosition.x-tailleCell, prevPosition.y + tailleCell, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x+tailleCell, prevPosition.y - tailleCell, prevPosition.z);
				break;
			case 180:
				pos1 = new Vector3 (prevPosition.x - tailleCell, prevPosition.y, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x + tailleCell, prevPosition.y, prevPosition.z);
				break;
			case 225:
				pos1 = new Vector3 (prevPosition.x - tailleCell, prevPosition.y - tailleCell, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x + tailleCell, prevPosition.y + tailleCell, prevPosition.z);
				break;
			case 270:
				pos1 = new Vector3 (prevPosition.x, prevPosition.y - tailleCell, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x, prevPosition.y + tailleCell, prevPosition.z);
				break;
			case 315:
				pos1 = new Vector3 (prevPosition.x + tailleCell, prevPosition.y - tailleCell, prevPosition.z);
				pos2 = new Vector3 (prevPosition.x - tailleCell, prevPosition.y + tailleCell, prevPosition.z);
				break;
			default:
				Debug.Log("angle :" + obj._objectRotation);
				break;
			}
			// Dropping z makes the distance test planar; the mouse position here is still in
			// screen pixels, like prevPosition.
			pos1.z = 0;
			mousePos.z = 0;
			// A click within one cell of the forward point steps forward; any other click in the
			// 0.9–1.7 ring steps backward.
			if (Vector3.Distance (mousePos, pos1) < tailleCell) {
				List<Sommet> sommetsCourant = obj.Forme.lesSommets;
				Vector3 oldPos = prevPosition;
				prevPosition = pos1;

				// The shape's vertices are shifted by the same step vector that moved
				// prevPosition, so a move from (200,100) to (250,150) translates every vertex by
				// (50,50).
				List<Sommet> resultatTransform = SommetsUtil.opTranslation (sommetsCourant, new Vecteur (new Sommet (oldPos.x, oldPos.y), new Sommet (prevPosition.x, prevPosition.y)));
				Forme f = new Forme (resultatTransform);
				// The new shape carries the object number of the object's original shape, which
				// lets it be matched back to that object.
				f.numeroObjet = obj.formeOrigine.numeroObjet;
				lf.Add (f);
			} else {
				List<Sommet> sommetsCourant = obj.Forme.lesSommets;
				Vector3 oldPos = prevPosition;
				prevPosition = pos2;
				List<Sommet> resultatTransform = SommetsUtil.opTranslation (sommetsCourant, new Vecteur (new Sommet (oldPos.x, oldPos.y), new Sommet (prevPosition.x, prevPosition.y)));
				Forme f = new Forme (resultatTransform);
				f.numeroObjet = obj.formeOrigine.numeroObjet;

				lf.Add (f);
			}
				
			return lf;
		}
	}




    /// <summary>
    /// Same click handling as traitementClic, but it only updates state and never returns null. A
    /// click that finds no object, selects one or has no prior selection gives an empty list; a
    /// step click, or any frame without a click, gives one square.
    /// </summary>
    private static IEnumerable<Square> GetMouseSquare(TangibleObjectScript[] tangibleObjet) {
		List<Square> ls = new List<Square>();
        if (Input.GetMouseButtonDown(0))
        {
            if (oldObj != null)
                oldObj.OccupiedCellColor = oldColor;
            Vector3 mousePos = Input.mousePosition;
            Vector3 mousePos2D = new Vector3(mousePos.x, mousePos.y, 0f);
            Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePos2D);
            worldPos.z = tangibleObjet[0].transform.position.z;
            int i = 0;
            while (i < tangibleObjet.Length && Vector3.Distance(worldPos,tangibleObjet[i].transform.position) > 1.7f) {
                i++;
            }
            if (i >= tangibleObjet.Length) {
                return ls;
            }
            if (Vector3.Distance(worldPos, tangibleObjet[i].transform.position) > 1.7f && reinit)
            {
                return ls;
            }
            if (Vector3.Distance(worldPos, tangibleObjet[i].transform.position) < 0.5f)
            {
                prevPosition = mousePos;
                oldObj = tangibleObjet[i];
                oldObj.simul = true;
				oldColor =tangibleObjet[i].OccupiedCellColor;
                tangibleObjet[i].OccupiedCellColor = Color.white;
                tangibleObjet[i].couleurDefaut = false;
                _fakeSquareRotation = (tangibleObjet[i]._objectRotation + 225) % 360;
                reinit = false;
                // Selecting returns no square this frame; the square appears from the next call's
                // non-click branch.
                return ls;
            }
            else {
                if (oldObj == null)
                    return ls;

                int tailleCell = GridScript.tailleCellule;
                TangibleObjectScript obj = oldObj;
                Vector3 pos1 = new Vector3();
                Vector3 pos2 = new Vector3();
                switch (obj._objectRotation)
                {
                    case 0:
                        pos1 = new Vector3(prevPosition.x + tailleCell, prevPosition.y, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x - tailleCell, prevPosition.y, prevPosition.z);
                        break;
                    case 45:
                        pos1 = new Vector3(prevPosition.x + tailleCell, prevPosition.y + tailleCell, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x - tailleCell, prevPosition.y - tailleCell, prevPosition.z);
                        break;
                    case 90:
                        pos1 = new Vector3(prevPosition.x, prevPosition.y + tailleCell, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x, prevPosition.y - tailleCell, prevPosition.z);
                        break;
                    case 135:
                        pos1 = new Vector3(prevPosition.x - tailleCell, prevPosition.y + tailleCell, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x + tailleCell, prevPosition.y - tailleCell, prevPosition.z);
                        break;
                    case 180:
                        pos1 = new Vector3(prevPosition.x - tailleCell, prevPosition.y, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x + tailleCell, prevPosition.y, prevPosition.z);
                        break;
                    case 225:
                        pos1 = new Vector3(prevPosition.x - tailleCell, prevPosition.y - tailleCell, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x + tailleCell, prevPosition.y + tailleCell, prevPosition.z);
                        break;
                    case 270:
                        pos1 = new Vector3(prevPosition.x, prevPosition.y - tailleCell, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x, prevPosition.y + tailleCell, prevPosition.z);
                        break;
                    case 315:
                        pos1 = new Vector3(prevPosition.x + tailleCell, prevPosition.y - tailleCell, prevPosition.z);
                        pos2 = new Vector3(prevPosition.x - tailleCell, prevPosition.y + tailleCell, prevPosition.z);
                        break;
                    default:
                        Debug.Log("angle :" + obj._objectRotation);
                        break;
                }
                pos1.z = 0;
                mousePos.z = 0;
                // Only prevPosition moves here. Unlike traitementClic, no translated shape is
                // built; the square below is simply redrawn at the new anchor.
                if (Vector3.Distance(mousePos, pos1) < tailleCell)
                {
                    prevPosition = pos1;
                }
                else
                {
                    prevPosition = pos2;
                }
            }
            // Builds a diamond of four points 42 units from prevPosition, passes each through
            // MathUtil.RotateAroundPoint about prevPosition with a z-axis rotation of
            // _fakeSquareRotation, then keeps x and y. With prevPosition (200,100), the points
            // before rotation are (242,100), (200,142), (158,100) and (200,58).
            Quaternion rotation = Quaternion.Euler(0f, 0f, _fakeSquareRotation);
            Vector3[] vertices =
            {
                prevPosition + Vector3.right * FakeSquareExtent,
                prevPosition + Vector3.up * FakeSquareExtent,
                prevPosition + Vector3.left * FakeSquareExtent,
                prevPosition + Vector3.down * FakeSquareExtent
            };
            List<Vector2> verticies = vertices.ToList().ConvertAll(vector3 =>
            {
                return MathUtil.RotateAroundPoint(vector3,
                    prevPosition, rotation);
            }).ConvertAll(vector3 => new Vector2(vector3.x, vector3.y));
			ls.Add(new Square(verticies));
		}
		else {
			// The wheel turns the selected object only; with none selected it is ignored.
			float val = oldObj == null ? 0f : Input.GetAxis ("Mouse ScrollWheel");
			if (val > 0f) {
				oldObj._objectRotation = (oldObj._objectRotation + 45) % 360;
				oldObj.simul = true;
				// The square's angle follows the object's turn but is not wrapped to 0–359, so it
				// can grow past 360; Quaternion.Euler treats 405 the same as 45.
				_fakeSquareRotation += 45;
			} else if (val < 0f) {
				oldObj.simul = true;
				oldObj._objectRotation = (oldObj._objectRotation + 315) % 360;
				_fakeSquareRotation += 315f;
			}
            // Without a click, the square is rebuilt on every call at the current anchor and
            // angle, so callers get one square per call even with no selection.
            Quaternion rotation = Quaternion.Euler(0f, 0f, _fakeSquareRotation);
            Vector3[] vertices =
            {
                prevPosition + Vector3.right * FakeSquareExtent,
                prevPosition + Vector3.up * FakeSquareExtent,
                prevPosition + Vector3.left * FakeSquareExtent,
                prevPosition + Vector3.down * FakeSquareExtent
            };
            List<Vector2> verticies = vertices.ToList().ConvertAll(vector3 =>
            {
                return MathUtil.RotateAroundPoint(vector3,
                    prevPosition, rotation);
            }).ConvertAll(vector3 => new Vector2(vector3.x, vector3.y));
            ls.Add(new Square(verticies));
        }

		return ls;
    }

	//si aucun objet n'associe, return null
	private static TangibleObjectScript getObjectConcernee(){
		// prevPosition is used as the screen point, so the hit is the object under the last
		// selected or stepped position.
		Vector3 mousePos = prevPosition;
		Ray ray = Camera.main.ScreenPointToRay (mousePos);
        List<RaycastHit2D> raycastHits =
            Physics2D.RaycastAll(ray.origin, ray.direction, Mathf.Infinity, _layer).ToList();
        if (raycastHits.Count == 0) {
			return null;
		} else {
            // Hits are ordered by RaycastHitDistanceComparer and the first is taken; GetComponent
            // gives null if that object lacks the script.
            raycastHits.Sort(new RaycastHitDistanceComparer());
            RaycastHit2D hit = raycastHits.First();
			return hit.transform.gameObject.GetComponent<TangibleObjectScript> ();
		}
	}

    /**
	 * Returns all eligible squares build from a random collection of edges.
	 * Eligible squares means squares having an edge length that might fit into the
	 * grid.
	 */
    static IEnumerable<Square> GetSquares(float minEdgeLength, float maxEdgeLength, float precision) {
        // Get all the possible edges formed by all the touches
        List<KeyValuePair<KeyValuePair<Vector2, Vector2>, float>> edges = new List<KeyValuePair<KeyValuePair<Vector2, Vector2>, float>>();
        // Each pair from Combinations.Choose forms a candidate edge, kept only if its length lies
        // within [minEdgeLength, maxEdgeLength], both ends inclusive.
        foreach (var touches in Combinations.Choose(Input.touches, 2)) {
            Vector2 firstTouchVector =new Vector2(touches[0].position.x,touches[0].position.y);
            Vector2 secondTouchVector = new Vector2(touches[1].position.x, touches[1].position.y);
            var edgeLength = Vector2.Distance(firstTouchVector, secondTouchVector);
            if (minEdgeLength <= edgeLength && edgeLength <= maxEdgeLength) {
                edges.Add(new KeyValuePair<KeyValuePair<Vector2, Vector2>, float>(
                    new KeyValuePair<Vector2, Vector2>(firstTouchVector, secondTouchVector), edgeLength));
            }
        }

        // Sort them by their edge length. This avoids having to test a lot of mismatched combinations
        edges.Sort(delegate (
            KeyValuePair<KeyValuePair<Vector2, Vector2>, float> a,
            KeyValuePair<KeyValuePair<Vector2, Vector2>, float> b) {
            return a.Value.CompareTo(b.Value);
        });

        // Remove all the groups of edges not being in the precision margin
        // Movement issues occuring between each touch of a device with many simultaneous
        // touches mess a bit the whole system and testing all the edges increases our chances
        // to find eligible squares
        var edgesKeeped = 0;
        List<int> groupCounts = new List<int>();
        // Walks the sorted edges in groups, each running from edgesKeeped to the last edge within
        // precision of that edge's length. Groups of four or more advance the cursor and are
        // recorded; smaller ones are removed, which shrinks the list so the cursor stays put. With
        // lengths 10, 10.2, 10.3, 10.4, 20, 20.1 and precision 0.5, the first four are kept as one
        // group and the last two are dropped.
        while (edgesKeeped != edges.Count) {
            var edgeLengthGroupCount = edges.FindLastIndex((e) => {
                return Mathf.Abs(e.Value - edges[edgesKeeped].Value) <= precision;
            }) - edgesKeeped + 1;
            if (edgeLengthGroupCount >= 4) {
                edgesKeeped += edgeLengthGroupCount;
                groupCounts.Add(edgeLengthGroupCount);
            } else {
                edges.RemoveRange(edgesKeeped, edgeLengthGroupCount);
            }
        }

        // Finally test every edge combinations to get eligible squares
        var eligibleSquares = new List<Square>();
        // Start of the current group in edges, advanced by each group's size in the same order
        // that groupCounts was filled.
        var offset = 0;
        foreach (var groupCount in groupCounts) {
            // Distinct allows to get rid of doubles, redundant vertices
            HashSet<Vector2> vertices = new HashSet<Vector2>();
            for (var index = offset; index < offset + groupCount; index++) {
                var edge = edges[index];
                vertices.Add(edge.Key.Key);
                vertices.Add(edge.Key.Value);
            }

            // Each four-point choice is tested as a square: with side s and diagonal s√2, point
            // 0's two nearest points should be its neighbours and the third its opposite corner.
            foreach (var potentialVertices in Combinations.Choose(vertices.ToArray(), 4)) {
                var isRightAngled = true;
                // Determine if potential vertices build a right angled shape
                {
                    List<int> lowestVerticeDistances = new List<int>();
                    for (var index = 1; index < 4; index++) {
                        lowestVerticeDistances.Add(index);
                    }

                    // Sort the potential lowestVertice indices by closest distance
                    lowestVerticeDistances.Sort(delegate (int u, int v) {
                        return Vector2.Distance(
                            potentialVertices[0],
                            potentialVertices[u]
                        ).CompareTo(
                            Vector2.Distance(
                                potentialVertices[0],
                                potentialVertices[v]
                            )
                        );
                    });

                    // Index of point 0's nearest point, taken as an adjacent corner.
                    var firstLowestVertice = lowestVerticeDistances[0];

                    var potentialNextVertices = new List<int>();
                    for (var index = 0; index < 4; index++) {
                        if (index != firstLowestVertice) {
                            potentialNextVertices.Add(index);
                        }
                    }

                    // Orders every point except that adjacent corner by its distance from it, so
                    // index 1 is the corner's second neighbour at side length.
                    potentialNextVertices.Sort(
                        delegate(int u, int v) {
                            return Vector2.Distance(
                                   potentialVertices[firstLowestVertice],
                                   potentialVertices[u]
                               ).CompareTo(
                                   Vector2.Distance(
                                       potentialVertices[firstLowestVertice],
                                       potentialVertices[v]
                                   )
                               );
                        }
                    );
                    
                    // Depending on the lowestVertice, it means that we are choosing
                    // opposite vertices. Sort by closest distance here too 
                    if (Mathf.Abs(
                            Vector2.Distance(potentialVertices[0], potentialVertices[firstLowestVertice]) -
                            Vector2.Distance(potentialVertices[0], potentialVertices[lowestVerticeDistances[1]])) >
                        precision ||
                        Mathf.Abs(
                            Vector2.Distance(potentialVertices[firstLowestVertice], potentialVertices[lowestVerticeDistances[1]]) -
                            Vector2.Distance(potentialVertices[0], potentialVertices[lowestVerticeDistances[2]])) >
                        precision ||
                        Mathf.Abs(
                            Vector2.Distance(potentialVertices[0], potentialVertices[firstLowestVertice]) -
                            Vector2.Distance(potentialVertices[firstLowestVertice], potentialVertices[potentialNextVertices[1]]))
                        >
                        precision
                        ) {
                        // Reached when any of three checks exceeds precision: point 0's two
                        // nearest distances must match (equal sides), those two neighbours'
                        // distance must match point 0's farthest distance (equal diagonals), and
                        // the side from point 0 must match the adjacent corner's second-nearest
                        // distance. The set (0,0),(1,0),(1,1),(0,1) gives sides 1 and 1, diagonals
                        // 1.41 and 1.41, and 1 again from (1,0), so it passes.
                        isRightAngled = false;
                    }
                }

                if (!isRightAngled) {
                    continue;
                }
                // Vertices are passed in the order the combination gave them, not in perimeter
                // order.
                eligibleSquares.Add(new Square(potentialVertices));
            }

            offset += groupCount;
        }

        // Counts how many eligible squares each vertex belongs to.
        var vertexOccurrenceCount = new Dictionary<Vector2, int>();
        foreach (Vector2 vertex in eligibleSquares.SelectMany(square => square.Vertices)) {
            if (!vertexOccurrenceCount.ContainsKey(vertex)) {
                vertexOccurrenceCount.Add(vertex, 0);
            }

            vertexOccurrenceCount[vertex]++;
        }

        // The number of distinct vertices divided by four bounds how many squares can coexist
        // without sharing vertices; 9 distinct vertices give 2.
        var maximumPossibleSquares = vertexOccurrenceCount.Keys.Count / 4;
        if (eligibleSquares.Count != maximumPossibleSquares) {
            // When the counts differ, squares are sorted ascending by the summed membership counts
            // of their vertices and the first maximumPossibleSquares are kept, so squares sharing
            // the fewest vertices win. If there are fewer squares than the bound, Take keeps them
            // all.
            eligibleSquares.Sort(delegate (Square squareA, Square squareB) {
                var sharedVerticeCountA = squareA.Vertices.ConvertAll(vertex => vertexOccurrenceCount[vertex])
                    .Sum();
                
                var sharedVerticeCountB = squareB.Vertices.ConvertAll(vertex => vertexOccurrenceCount[vertex])
                    .Sum();
                
                return sharedVerticeCountA.CompareTo(sharedVerticeCountB);
            });
            
            eligibleSquares = eligibleSquares.Take(maximumPossibleSquares).ToList();
        }

        return eligibleSquares;
    }

    internal class RaycastHitDistanceComparer : IComparer<RaycastHit2D> {
        public RaycastHitDistanceComparer() {
        }

		//je prend le plus proche de la position que l'on touche
        public int Compare(RaycastHit2D hitA, RaycastHit2D hitB) {
            // Ranks hits by how far the hit point lies from the hit object's transform position,
            // ascending, so the hit nearest its own object's centre sorts first.
            var distanceA = Vector3.Distance(hitA.point, hitA.transform.position);
            var distanceB = Vector3.Distance(hitB.point, hitB.transform.position);
			return distanceA.CompareTo (distanceB);
        }
		
    }
}
