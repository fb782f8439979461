/*
 * Converts single clicks and two-finger twists into selection, one-cell moves and 45-degree
 * rotations of tangible objects. It also detects squares from the lengths of the edges between
 * touch points. Click handling finds the first object near the click and selects it, or steps the
 * selected object one grid cell along its heading. The resulting shape is returned either as a
 * translated Forme or as a rotated Square around prevPosition. Selection state lives in static
 * fields shared by all calls: oldObj, oldColor, prevPosition, _fakeSquareRotation and the rotation
 * flags. An object must be selected before a move or rotation can act on it.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System;


public static class SquareProcessor_tablette {
	
	/// <summary>
	/// Distance from the centre to each vertex of the generated square; the vertices start on the
	/// four axes, so before rotation the square is a diamond.
	/// </summary>
	private const float FakeSquareExtent = 42f;

	/// <summary>
	/// Screen-space anchor of the selected object: set from Input.mousePosition on selection, then
	/// shifted one cell per move, and used as the pivot of the generated square.
	/// </summary>
	public static Vector3 prevPosition;
	private static Color oldColor;
	/// <summary>
	/// Currently selected object; oldColor holds its colour from before selection so it can be put
	/// back when another click arrives or reinit is set.
	/// </summary>
	private static TangibleObjectScript oldObj=null;
	private static bool valReinit=false;
	private static SuiviTouche[] suivi;
	private static LayerMask _layer;
	/// <summary>
	/// Rotation applied to the diamond of vertices; kept as the object's rotation plus 225 modulo
	/// 360, so an object at 0 degrees gives 225 and its square's edges end up axis-aligned.
	/// </summary>
	private static float _fakeSquareRotation = 45f;

	/// <summary>
	/// True once a two-finger gesture has recorded startVector; it is reset after each rotation
	/// step and whenever the touch count is not two.
	/// </summary>
	private static bool rotating = false;
	private static Vector2 startVector = new Vector2();

	/// <summary>
	/// Setting it to true while an object is selected restores that object's saved colour; while
	/// true, the rotation paths are skipped.
	/// </summary>
	public static bool reinit {
		get{ return valReinit;}
		set{if (oldObj != null && value) { oldObj.OccupiedCellColor = oldColor; } valReinit = value;}
	}


	/// <summary>
	/// The calibration argument is not read; the result comes only from mouse input against the
	/// given objects.
	/// </summary>
	public static IEnumerable<Square> GetSquares (CalibrationConfiguration calibration, TangibleObjectScript[] tangibleObjet){
		return GetMouseSquare (tangibleObjet);
	}

	/// <summary>
	/// Stores the layer for later raycasts, then detects squares among the current touches using
	/// the calibrated edge-length range and tolerance.
	/// </summary>
	public static IEnumerable<Square> GetSquares(CalibrationConfiguration calibration, LayerMask layer) {
		_layer = layer;

		return GetSquares(calibration.Minimum, calibration.Maximum, calibration.Precision);
	}

	public static List<Forme> GetForme (TangibleObjectScript[] tangibleObjet){
		return traitementPc (tangibleObjet);
	}
	
	/// <summary>
	/// Adds a point for each tracked touch that has no shape, whose numeroSommet is not -3 and
	/// whose x is positive; suivi must already be filled by initialiserSuivi.
	/// </summary>
	private static void constituerNuage(List<Sommet> horsForme){
		for (int a = 0; a < suivi.Length; a++) {
			if(suivi[a].formeAssocie == null && suivi[a].numeroSommet != -3 && suivi[a].x > 0.0)
			{
				Sommet un = new Sommet(suivi[a].x, suivi[a].y);
				horsForme.Add(un);
			}
		}
	}
	
	/// <summary>
	/// Tracked touches are matched to the shape by comparing hash codes, and each match has
	/// detruite called on it.
	/// </summary>
	private static void supprimerForme(Forme forme){
		for (int a = 0; a < suivi.Length; a++) {
			if(suivi[a].formeAssocie != null && suivi[a].formeAssocie.GetHashCode() == forme.GetHashCode())
			{
				suivi[a].detruite();
			}
		}
	}
	
	/// <summary>
	/// Fills the 40 tracking slots; constituerNuage and supprimerForme index this array and depend
	/// on it existing.
	/// </summary>
	private static void initialiserSuivi(){
		
		suivi = new SuiviTouche[40];
		for (int a = 0; a < suivi.Length; a++) {
			suivi[a]=new SuiviTouche();
	}
	}

	/// <summary>
	/// A fresh press with exactly one touch is treated as a click. Otherwise, if an object is
	/// selected and reinit is false, the frame is checked for a twist. Null means nothing happened.
	/// </summary>
	private static List<Forme> traitementPc(TangibleObjectScript[] tangibleObjet) 
	{
		if(Input.GetMouseButtonDown(0) && Input.touchCount==1)
		{
			return traitementClic(tangibleObjet);
		}
		else if (oldObj != null && !valReinit)
		{
			return detecterRotation();
		}
		return null;
	}


	private static List<Forme> detecterRotation(){
		// Pixel thresholds: the two fingers must start more than 90 apart, and the twist must pass
		// 35 degrees before it counts as a step.
		float minSwipeDist = 90.0f;
		float minAngle = 35.0f;

		List<Forme> retour = new List<Forme>();
		if (Input.touchCount==2)
		{
			if (!rotating)
			{
				// The first frame with two touches records the finger-to-finger vector; the
				// gesture only arms if it is longer than 90, compared as a squared length (8100).
				startVector = Input.GetTouch(1).position - Input.GetTouch(0).position;
				rotating = (startVector.sqrMagnitude > minSwipeDist * minSwipeDist);
			} //if
			else

			{
				Vector2 nowVector = Input.GetTouch(1).position - Input.GetTouch(0).position;
				// Vector2.Angle has no sign; the z of the cross product supplies the direction
				// (positive is counter-clockwise).
				float angle = Vector2.Angle(startVector,nowVector);
				Vector3 cr = Vector3.Cross(startVector,nowVector);
				if(angle >minAngle)
				{
					if (cr.z>0)
					{
						// Steps by 45 degrees and wraps, so 315 becomes 0. Clearing rotating makes
						// the next frame record a new start vector, so a longer twist yields
						// further steps of at least 35 degrees each.
						oldObj._objectRotation = (oldObj._objectRotation + 45) % 360 ;
						retour.Add(oldObj.Forme);	
						rotating=false;
					}else if(cr.z<0)
					{
						// Adding 315 is a step of minus 45 that keeps the value non-negative, so 0
						// becomes 315.
						oldObj._objectRotation = (oldObj._objectRotation + 315) % 360 ;
						retour.Add(oldObj.Forme);
						rotating=false;
					}
				}
			}
		}
		else
		{
			// Lifting a finger or adding a third cancels the gesture.
			rotating = false;
		}
		return retour;
	}



	/// <summary>
	/// Returns null when the click is not within 1.7 world units of any object. A click under 0.5
	/// selects the object; 0.5 to 0.9 returns the object's shape unchanged. Beyond that, the
	/// selected object is moved one cell along its heading.
	/// </summary>
	private static List<Forme> traitementClic(TangibleObjectScript[] tangibleObjet) {

		if(oldObj !=null)
		{
			// Undoes the white highlight of the previous selection before anything else is
			// decided.
			oldObj.OccupiedCellColor = oldColor;		
		}

		Vector3 mousePosition = Input.mousePosition;
		Vector3 mousePositionTemp = new Vector3(mousePosition.x,mousePosition.y,0);
		Vector3 pos = Camera.main.ScreenToWorldPoint (mousePositionTemp);
		// Depth is copied from the first object so distances compare only x and y; the array must
		// therefore hold at least one object.
		pos.z = tangibleObjet [0].transform.position.z;

		// Linear search for the first object within 1.7 units; later objects that are closer are
		// not considered.
		int cpt = 0;
		while (cpt < tangibleObjet.Length && 
		       (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) > 1.7f)) {
			cpt++;
		}


		if (cpt >= tangibleObjet.Length) {
			return null;
		} else if (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) > 1.7f && reinit) {
			return null;
		}


		List<Forme> retour = new List<Forme> ();

		if (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) < (0.5f)) {
			prevPosition = mousePosition;
			oldObj = tangibleObjet [cpt];
			oldObj.simul = true;
			oldColor = tangibleObjet [cpt].OccupiedCellColor;
			tangibleObjet [cpt].OccupiedCellColor = Color.white;
			tangibleObjet [cpt].couleurDefaut = false;
			// For example, an object at 90 degrees gives a square rotation of 315.
			_fakeSquareRotation = (tangibleObjet[cpt]._objectRotation + 225) % 360;
			reinit = false;
			retour.Add(tangibleObjet [cpt].Forme);
			return retour;
		}else if (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) < (0.9f)) {
			
			// Middle band: the shape is returned untouched and the selection does not change.
			retour.Add(tangibleObjet [cpt].Forme);
			return retour;
			
		} else if (oldObj == null) {
			// A click in the outer band with nothing selected does nothing.
			return null;
		}
		
		// Cell size is used as a screen-space step in both axes; diagonal headings therefore move
		// by that amount in x and in y.
		int avancement = GridScript.tailleCellule;
		TangibleObjectScript avant = oldObj;
		Vector3 verif = new Vector3 ();
		Vector3 verifOpp = new Vector3 ();

		// Picks the cell ahead (verif) and the cell behind (verifOpp) for the heading. For
		// example, prevPosition (100,200), cell 50 and heading 90 give verif (100,250) and
		// verifOpp (100,150). For other heading values both stay at the origin and the heading is
		// logged.
		switch (avant._objectRotation) {
		case 0:
			verif = new Vector3 (prevPosition.x + avancement, prevPosition.y, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x - avancement, prevPosition.y, prevPosition.z);
			break;
		case 45:
			verif = new Vector3 (prevPosition.x + avancement, prevPosition.y + avancement, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x - avancement, prevPosition.y - avancement, prevPosition.z);
			break;
		case 90:
			verif = new Vector3 (prevPosition.x, prevPosition.y + avancement, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x, prevPosition.y - avancement, prevPosition.z);
			break;
		case 135:
			verif = new Vector3 (prevPosition.x - avancement, prevPosition.y + avancement, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x + avancement, prevPosition.y - avancement, prevPosition.z);
			break;
		case 180:
			verif = new Vector3 (prevPosition.x - avancement, prevPosition.y, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x + avancement, prevPosition.y, prevPosition.z);
			break;
		case 225:
			verif = new Vector3 (prevPosition.x - avancement, prevPosition.y - avancement, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x + avancement, prevPosition.y + avancement, prevPosition.z);
			break;
		case 270:
			verif = new Vector3 (prevPosition.x, prevPosition.y - avancement, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x, prevPosition.y + avancement, prevPosition.z);
			break;
		case 315:
			verif = new Vector3 (prevPosition.x + avancement, prevPosition.y - avancement, prevPosition.z);
			verifOpp = new Vector3 (prevPosition.x - avancement, prevPosition.y + avancement, prevPosition.z);
			break;
		default:
			Debug.Log ("angle :" + avant._objectRotation);
			break;
		}
		verif.z = 0;
		mousePosition.z = 0;
		// A click less than one cell from the cell ahead moves forward; any other click moves
		// backward. In the example above, a click at (110,240) is about 14 away, so the move is
		// forward.
		if (Vector3.Distance (mousePosition, verif) < avancement) {
						List<Sommet> ancien = avant.Forme.lesSommets;
						Vector3 temp =prevPosition;
						prevPosition = verif;
			List<Sommet> nouveau = SommetsUtil.opTranslation (ancien, new Vecteur (new Sommet (temp.x, temp.y),
										 new Sommet (prevPosition.x, prevPosition.y)));
						// The new shape keeps the object number of the original shape so callers
						// can match it to its object.
						Forme formeT= new Forme(nouveau);
						formeT.numeroObjet =avant.formeOrigine.numeroObjet;
						retour.Add(formeT);
				} else {
						List<Sommet> ancien = avant.Forme.lesSommets;
						Vector3 temp =prevPosition;
						prevPosition = verifOpp;
						List<Sommet> nouveau =SommetsUtil.opTranslation (ancien, new Vecteur ( new Sommet (temp.x, temp.y),
												new Sommet (prevPosition.x, prevPosition.y)));
						Forme formeT= new Forme(nouveau);
						formeT.numeroObjet =avant.formeOrigine.numeroObjet;
						retour.Add(formeT);
				}
				
				return retour;
	}

	/// <summary>
	/// Same click bands as traitementClic, except that selection uses the whole 0.9 radius and
	/// returns an empty list. A move yields a generated square at the new prevPosition. The twist
	/// check then runs on every call, not only on clicks.
	/// </summary>
	private static IEnumerable<Square> GetMouseSquare(TangibleObjectScript[] tangibleObjet) {
		List<Square> retour = new List<Square> ();
		if(Input.GetMouseButtonDown(0))
		{
			if (oldObj != null) {
				oldObj.OccupiedCellColor = oldColor; 
			}
			
			Vector3 mousePosition = Input.mousePosition;
			Vector3 mousePositionTemp = new Vector3(mousePosition.x,mousePosition.y,0);
			Vector3 pos = Camera.main.ScreenToWorldPoint (mousePositionTemp);
			// Requires a non-empty array, as in traitementClic.
			pos.z = tangibleObjet [0].transform.position.z;
			
			int cpt = 0;
			while (cpt < tangibleObjet.Length && 
			       (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) > 1.7f)) {
				cpt++;
			}
			
			
			if (cpt >= tangibleObjet.Length) {
				return retour;
			} else if (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) > 1.7f && reinit) {
				return retour;
			}
			
			
			if (Vector3.Distance (pos, tangibleObjet[cpt].transform.position) < (0.9f)) {
				prevPosition = mousePosition;
				oldObj = tangibleObjet [cpt];
				oldObj.simul = true;
				oldColor = tangibleObjet [cpt].OccupiedCellColor;
				tangibleObjet [cpt].OccupiedCellColor = Color.white;
				tangibleObjet [cpt].couleurDefaut = false;
				_fakeSquareRotation = (tangibleObjet[cpt]._objectRotation + 225) % 360;

				reinit = false;
				return retour;
			} else if (oldObj == null) {
				return retour;
			}
			
			// Here only prevPosition moves; the caller receives the displacement through the
			// square built below.
			int avancement = GridScript.tailleCellule;
			TangibleObjectScript avant = oldObj;
			Vector3 verif = new Vector3 ();
			Vector3 verifOpp = new Vector3 ();
			
			switch (avant._objectRotation) {
			case 0:
				verif = new Vector3 (prevPosition.x + avancement, prevPosition.y, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x - avancement, prevPosition.y, prevPosition.z);
				break;
			case 45:
				verif = new Vector3 (prevPosition.x + avancement, prevPosition.y + avancement, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x - avancement, prevPosition.y - avancement, prevPosition.z);
				break;
			case 90:
				verif = new Vector3 (prevPosition.x, prevPosition.y + avancement, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x, prevPosition.y - avancement, prevPosition.z);
				break;
			case 135:
				verif = new Vector3 (prevPosition.x - avancement, prevPosition.y + avancement, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x + avancement, prevPosition.y - avancement, prevPosition.z);
				break;
			case 180:
				verif = new Vector3 (prevPosition.x - avancement, prevPosition.y, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x + avancement, prevPosition.y, prevPosition.z);
				break;
			case 225:
				verif = new Vector3 (prevPosition.x - avancement, prevPosition.y - avancement, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x + avancement, prevPosition.y + avancement, prevPosition.z);
				break;
			case 270:
				verif = new Vector3 (prevPosition.x, prevPosition.y - avancement, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x, prevPosition.y + avancement, prevPosition.z);
				break;
			case 315:
				verif = new Vector3 (prevPosition.x + avancement, prevPosition.y - avancement, prevPosition.z);
				verifOpp = new Vector3 (prevPosition.x - avancement, prevPosition.y + avancement, prevPosition.z);
				break;
			default:
				Debug.Log ("angle :" + avant._objectRotation);
				break;
			}
			verif.z = 0;
			mousePosition.z = 0;
			if (Vector3.Distance (mousePosition, verif) < avancement) 
			{
				prevPosition = verif;
			} else 
			{
				prevPosition = verifOpp;
			}

			// The four axis points around prevPosition go through MathUtil.RotateAroundPoint by
			// _fakeSquareRotation and are then flattened to 2D.
			var rotation = Quaternion.Euler (0, 0, _fakeSquareRotation);
			var squareVertices = new [] { prevPosition + Vector3.right    * FakeSquareExtent, 
											prevPosition + Vector3.up       * FakeSquareExtent, 
											prevPosition + Vector3.left     * FakeSquareExtent, 
											prevPosition + Vector3.down     * FakeSquareExtent }
									.ToList()
									.ConvertAll (vector3 => MathUtil.RotateAroundPoint (vector3, prevPosition, rotation))
									.ConvertAll (vector3 => new Vector2 (vector3.x, vector3.y));

			retour.Add (new Square (squareVertices));
		}


		// This part runs even when no click happened, so a twist can rotate the selection on any
		// frame.
		if (reinit)
			return retour;
		else if (oldObj != null)
		{

			{
				float minSwipeDist = 90.0f;
				float minAngle = 35.0f;
				// Same two-finger logic as detecterRotation, but it also advances
				// _fakeSquareRotation so the generated square turns with the object.
				if (Input.touchCount==2)
				{
					if (!rotating)
					{
						startVector = Input.GetTouch(1).position - Input.GetTouch(0).position;
						rotating = (startVector.sqrMagnitude > minSwipeDist * minSwipeDist);
					} //if
					else
						
					{
						Vector2 nowVector = Input.GetTouch(1).position - Input.GetTouch(0).position;
						float angle = Vector2.Angle(startVector,nowVector);
						Vector3 cr = Vector3.Cross(startVector,nowVector);
						if(angle >minAngle)
						{
							if (cr.z>0)
							{
								oldObj.simul = true;
								oldObj._objectRotation += 45;
								_fakeSquareRotation += 45f;
								rotating=false;
							}else if(cr.z<0)
							{
								oldObj.simul = true;
								oldObj._objectRotation += 315;
								_fakeSquareRotation += 315f;
								rotating=false;
							}

							// Wrapping after the addition keeps both angles within 0 to 359; 315 +
							// 45 becomes 0.
							oldObj._objectRotation = oldObj._objectRotation % 360;
							_fakeSquareRotation %= 360f;
							
							// Fake Square
							var rotation = Quaternion.Euler (0, 0, _fakeSquareRotation);
							// Rebuilds the square around the unchanged prevPosition with the new
							// rotation.
							var squareVertices = new [] { prevPosition + Vector3.right    * FakeSquareExtent, 
															prevPosition + Vector3.up       * FakeSquareExtent, 
															prevPosition + Vector3.left     * FakeSquareExtent, 
															prevPosition + Vector3.down     * FakeSquareExtent }
													.ToList()
													.ConvertAll (vector3 => MathUtil.RotateAroundPoint (vector3, prevPosition, rotation))
													.ConvertAll (vector3 => new Vector2 (vector3.x, vector3.y));
							
							retour.Add (new Square (squareVertices));
						}
					} //else
				}//if
				else
				{
					// Any touch count other than two clears the armed gesture.
					rotating=false;
				}
			}


		}
		return retour;
	}

	/// <summary>
	/// Casts a ray through the screen point prevPosition, keeps the hits on the stored layer and
	/// returns the TangibleObjectScript of the first hit after sorting. Returns null when nothing
	/// is hit.
	/// </summary>
	private static TangibleObjectScript getObjectConcernee() {
		Vector3 mousePosition = prevPosition; 
		Ray ray = Camera.main.ScreenPointToRay(mousePosition);
		var result = Physics2D.RaycastAll(ray.origin, ray.direction, float.PositiveInfinity, _layer).ToList();

		if(result.Count == 0) 
			return null;
		
		result.Sort(new RaycastHitDistanceComparer());

		var closestRaycastHit = result.First();
		return closestRaycastHit.transform.gameObject.GetComponent<TangibleObjectScript>();
	}

	/// <summary>
	/// Orders hits by how close the hit point is to the hit object's transform position, not by
	/// distance along the ray.
	/// </summary>
	internal class RaycastHitDistanceComparer : IComparer<RaycastHit2D> {
		public int Compare(RaycastHit2D hitA, RaycastHit2D hitB) {
			var distanceTouchScreenToHitA = Vector3.Distance(hitA.point, hitA.transform.position);
			var distanceTouchScreenToHitB = Vector3.Distance(hitB.point, hitB.transform.position);

			return distanceTouchScreenToHitA.CompareTo(distanceTouchScreenToHitB);
		}
	}
	
	/// <summary>
	/// Gets the list of squares in the different touches.
	/// </summary>
	/// <returns>The squares found among the touches.</returns>
	private static IEnumerable<Square> GetSquares(float minEdgeLength, float maxEdgeLength, float precision) {
		// Each entry pairs two touch points with the distance between them; only pairs whose
		// length lies within the calibrated range are kept.
		var edges = new List<KeyValuePair<KeyValuePair<Vector2, Vector2>, float>>();

		// Every unordered pair of touches is a candidate edge, so n touches give n(n-1)/2 pairs.
		foreach (var touches in Input.touches.Choose(2)) {
			var firstPoint = new Vector2(touches[0].position.x, touches[0].position.y);
			var secondPoint = new Vector2(touches[1].position.x, touches[1].position.y);
			var edgeLength = Vector2.Distance(firstPoint, secondPoint);

			if (minEdgeLength <= edgeLength && edgeLength <= maxEdgeLength)
				edges.Add(new KeyValuePair<KeyValuePair<Vector2, Vector2>, float>(new KeyValuePair<Vector2, Vector2>(firstPoint, secondPoint), edgeLength));
		}

		// Sort the list by edge length so they will get into blocks of consistently sized edges.
		edges.Sort((a, b) => a.Value.CompareTo(b.Value));

		var edgesKeeped = 0;
		var edgeBlockLengths = new List<int>();
		while (edgesKeeped != edges.Count) {
			// Since the list is sorted, the last edge within precision of the block's first edge
			// ends a run of similar lengths. For lengths 100,101,102,103,150,151 and precision 3,
			// the first block has 4 edges and is kept; the next has 2 and is removed.
			var edgeBlockLength = edges.FindLastIndex(e => Mathf.Abs(e.Value - edges[edgesKeeped].Value) <= precision) - edgesKeeped + 1;
			// A square needs four equal sides, so a block with fewer than 4 edges cannot contain
			// one.
			if (edgeBlockLength >= 4) {
				edgesKeeped += edgeBlockLength;
				edgeBlockLengths.Add(edgeBlockLength);
			} else {
				// Removing shifts later edges down into the same index, so the loop checks them
				// next without advancing; it ends when every remaining edge belongs to a kept
				// block.
				edges.RemoveRange(edgesKeeped, edgeBlockLength);
			}
		}

		var squares = new List<Square>();
		var previousEdgeBlocksLength = 0;
		foreach (var edgeBlockLength in edgeBlockLengths) {
			// The set merges endpoints shared by several edges of the block, so each touch point
			// appears once.
			var blockVertices = new HashSet<Vector2>();
			for (var i = previousEdgeBlocksLength; i < previousEdgeBlocksLength + edgeBlockLength; i++) {
				var pair = edges[i].Key;
				blockVertices.Add(pair.Key);
				blockVertices.Add(pair.Value);
			}

			// Every 4-point subset of the block's vertices is tested.
			foreach (var potentialVertices in blockVertices.ToArray().Choose(4)) {
				var isASquare = true;

				// Each 4-subset, even the only one of exactly 4 points, must pass the side and
				// diagonal test below.
				{
				
					// Sort other indices by distance to the first index.
					var otherIndicesDistanceToFirstIndexOrdered = new List<int>();
					// The other three points are ordered by distance to point 0: nearest and next
					// are taken as its neighbours, the farthest as the opposite corner.
					for (var i = 1; i < 4; i++)
						otherIndicesDistanceToFirstIndexOrdered.Add (i);
					otherIndicesDistanceToFirstIndexOrdered.Sort ((u, v) => Vector2.Distance (potentialVertices[0], potentialVertices [u]).CompareTo (Vector2.Distance (potentialVertices[0], potentialVertices[v])));

					// Sort other indices by distance to the second (in terms of distance to first (original)) index.
					var secondIndex = otherIndicesDistanceToFirstIndexOrdered [0]; // (Second in terms of distance to the first (original) index.)
					// From the nearest neighbour, the second-closest point in this order is taken
					// as its other neighbour.
					var otherIndicesDistanceToSecondIndexOrdered = new List<int>();
					for (var i = 0; i < 4; i++) {
						if (i != secondIndex)
							otherIndicesDistanceToSecondIndexOrdered.Add(i);
					}
					// Three checks, each within precision: the two sides from point 0 are equal,
					// the two diagonals are equal, and a side at the neighbour matches a side at
					// point 0. For the unit square (0,0),(1,0),(0,1),(1,1), sides are 1 and
					// diagonals are √2, so all three hold.
					otherIndicesDistanceToSecondIndexOrdered.Sort ((u, v) => Vector2.Distance (potentialVertices[secondIndex], potentialVertices [u]).CompareTo (Vector2.Distance (potentialVertices[secondIndex], potentialVertices[v])));

					// check the distances
					isASquare = Mathf.Abs(	Vector2.Distance (potentialVertices [0], potentialVertices [secondIndex]) - 
				      						Vector2.Distance (potentialVertices [0], potentialVertices [otherIndicesDistanceToFirstIndexOrdered [1]])) <= precision &&
								Mathf.Abs(	Vector2.Distance (potentialVertices [secondIndex], potentialVertices [otherIndicesDistanceToFirstIndexOrdered [1]]) - 
				      						Vector2.Distance (potentialVertices [0], potentialVertices [otherIndicesDistanceToFirstIndexOrdered [2]])) <= precision &&
								Mathf.Abs(	Vector2.Distance (potentialVertices [0], potentialVertices [secondIndex]) -
				      						Vector2.Distance (potentialVertices [secondIndex], potentialVertices [otherIndicesDistanceToSecondIndexOrdered [1]])) <= precision;
				}

				if (!isASquare)
					continue;

				// Overlapping blocks can report the same square more than once, or squares that
				// share corners.
				squares.Add(new Square(potentialVertices));
			}

			previousEdgeBlocksLength += edgeBlockLength;
		}

		// To remove duplicates we use a heuristic: the amount of duplication of vertices
		var vertexOccurrenceCount = new Dictionary<Vector2, int>();
		// Counts how many found squares use each distinct vertex.
		foreach (var vertex in squares.SelectMany(square => square.Vertices)) {
			if (!vertexOccurrenceCount.ContainsKey(vertex))
				vertexOccurrenceCount.Add(vertex, 0);

			vertexOccurrenceCount[vertex]++;
		}

		// Distinct vertices divided by four, rounded down, limits how many squares are kept; 5
		// distinct vertices allow only 1.
		var maximumSquareAmount = vertexOccurrenceCount.Keys.Count / 4;
		if (squares.Count != maximumSquareAmount) {
			// Squares are ordered by the summed counts of their vertices, lowest first; those
			// sharing the fewest vertices are kept.
			squares.Sort((squareA, squareB) => squareA.Vertices.ConvertAll(vertex => vertexOccurrenceCount[vertex]).Sum().CompareTo(squareB.Vertices.ConvertAll(vertex => vertexOccurrenceCount[vertex]).Sum()));
			squares = squares.Take(maximumSquareAmount).ToList();
		}

		return squares;
	}
}
