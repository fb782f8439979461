/*
 * Each frame, gets the detected squares from one of three processors, chosen by the interaction
 * type. It raycasts each square's center into the tangible layer and passes the hit to the nearest
 * tangible object's ApplyUserInteraction. Objects that no square touched in the frame go back to
 * their default color, but only when at least one square was found. Automatic mode skips all of
 * this. Enable and Disable toggle the component, which stops or resumes Update.
 */
using EnumTypes;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SquareDetector : MonoBehaviour
{
	/// <summary>
	/// Loaded once in Awake and passed to every square processor call.
	/// </summary>
	private CalibrationConfiguration _calibration;
	private LayerMask _layer;

	public void Disable()
	{
		enabled = false;
	}
	public void Enable()
	{
		enabled = true;
	}

	void Awake()
	{
		_calibration = CalibrationManager.LoadConfiguration();
		_layer = LayerMask.GetMask("TangibleLayer");
	}

	void Update () {

		// In Automatic mode no user input is read, and object colors are left as they are.
		if(GameModeManager.CurrentGameMode.Equals(GameMode.Automatic)){
			return;	
		}
			
		var objs = GameObject.FindGameObjectsWithTag("TangibleObject");
		// Stays empty only if the chosen processor returns nothing. The default processor is used
		// for every interaction type other than the two mouse and touch-only types.
		var squares = Enumerable.Empty<Square>();

		// The mouse and touch processors take the tangible object components directly, while the
		// default processor works from the calibration and the layer mask.
		if(GameModeManager.CurrentInteractionType.Equals(InteractionType.UniquementSouris)){
			TangibleObjectScript[] tangibleObjects = new TangibleObjectScript[objs.Length];
			for(int i=0; i<objs.Length; i++)
				tangibleObjects[i] = objs[i].GetComponent<TangibleObjectScript>();
			squares = SquareProcessor_souris.GetSquares(_calibration, tangibleObjects);
		}
		else if(GameModeManager.CurrentInteractionType.Equals(InteractionType.UniquementTactile)){
			TangibleObjectScript[] tangibleObjects = new TangibleObjectScript[objs.Length];
			for(int i=0; i<objs.Length; i++)
				tangibleObjects[i] = objs[i].GetComponent<TangibleObjectScript>();
			squares = SquareProcessor_tablette.GetSquares(_calibration, tangibleObjects);
		}
		else{
			squares = SquareProcessor.GetSquares(_calibration, _layer);
		}
		
		foreach (var square in squares)
		{
			// The square center is used as a screen point and cast from the camera into the
			// tangible layer.
			var point = new Vector3(square.Center.x, square.Center.y, Camera.main.transform.position.z);
			var ray = Camera.main.ScreenPointToRay(point);
			var hits = Physics2D.RaycastAll(ray.origin, ray.direction, float.PositiveInfinity, _layer).ToList();

			// When nothing is hit, SquareProcessor.reinit is raised and the square is skipped.
			if (hits.Count == 0) {
                SquareProcessor.reinit = true;
				continue;
			}
			// Sorted by the distance from each hit point to its object's transform position, so
			// the first hit is the object hit closest to its position.
			hits.Sort(new RaycastHitDistanceComparer());

			var hit = hits.First();
			var tangibleObject = hit.transform.gameObject.GetComponent<TangibleObjectScript>();

			if (tangibleObject != null) {

				int i=0;
				// Clears the matched object from objs, so that after the loop only untouched
				// objects are left non-null.
				while(i<objs.Length && (objs[i] == null || !objs[i].GetComponent<TangibleObjectScript>().Equals(tangibleObject)))
					i++;
				if(i < objs.Length	)
					objs[i] = null;
				tangibleObject.couleurDefaut = false;
				tangibleObject.OccupiedCellColor = Color.white;

				tangibleObject.ApplyUserInteraction(square, hit);
			}
			else {
                // A hit on something without a TangibleObjectScript is treated like a miss.
                SquareProcessor.reinit = true;
			}
		}

		// Without any square, colors are kept as they are rather than every object being reset to
		// default.
		if (squares.Count() > 0) {

            for (int i = 0; i < objs.Length; i++) {
				if(objs[i] != null)
		            objs[i].GetComponent<TangibleObjectScript>().couleurDefaut = true;
            }
		}
	}

	/// <summary>
	/// Variant that drives objects from shapes instead of squares. Each shape names an object
	/// number, and objects with no shape get the default color.
	/// </summary>
	private void UpdateFromShapes() {
		if(GameModeManager.CurrentGameMode.Equals(GameMode.Automatic)){
			return;	
		}

		var objects = GameObject.FindGameObjectsWithTag ("TangibleObject");
		if( objects == null)
			return;
		// One flag per object number, so object numbers must be 0 to 9. Example: a shape for
		// object 3 sets tab[3] = 1, which keeps object 3 from being reset below.
		int[] tab = new int[10];
		TangibleObjectScript[] tangibleObjects = new TangibleObjectScript[objects.Length];
		for (int i = 0; i< objects.Length; i++)
		{
			tangibleObjects[i] = objects[i].GetComponent<TangibleObjectScript>();
		}

		var formes = SquareProcessor.GetForme (tangibleObjects);
		if (formes == null) {
			return;
		}

		int n = 0;
		foreach (var forme in formes) {
			var numeroObjet = forme.numeroObjet;

			var tangibleObject = TangibleObjectScript.FindTangibleObjectNumber (numeroObjet);

			if (tangibleObject == null) {
				Debug.Log ("Objet introuvable ??" + numeroObjet);
			}
			tangibleObject.ApplyUserInteraction (forme);

			tab [numeroObjet] = 1;

			n++;

		}
		// The reset happens only when at least one shape was applied, as in Update.
		if(n>0) {
			for (int j = 0; j<objects.Length; j++)
				if (tab[objects[j].GetComponent<TangibleObjectScript>().TangibleObjectNumber] == 0) {
					objects[j].GetComponent<TangibleObjectScript>().couleurDefaut = true;
				}
		}
	}

	/// <summary>
	/// Orders hits nearest first by the distance from the hit point to the hit object's transform,
	/// not by the distance from the ray origin.
	/// </summary>
	internal class RaycastHitDistanceComparer : IComparer<RaycastHit2D>
	{
		public int Compare(RaycastHit2D hitA, RaycastHit2D hitB)
		{
			var distanceA = Vector3.Distance(hitA.point, hitA.transform.position);
			var distanceB = Vector3.Distance(hitB.point, hitB.transform.position);
			return distanceA.CompareTo(distanceB);
		}
	}
}
