using System;
using System.Collections.Generic;
using System.Linq;
using TangibleScript.Configuration;
using UnityEngine;

public class GridScript : MonoBehaviour {
    // Grid properties
    private List<List<GameObject>> _cellMatrix;

	// Color of cases
	public Color CellColor;

    // Grid configuration
    public GridConfiguration GridConfig;

    [Tooltip("The space between cells, expressed as a percentage of the cell size")]
    public float RelativeCellSpacing;

	public float AbsoluteCellSpacing {
		get { return RelativeCellSpacing * transform.localScale.x; }
	}

	public float AbsoluteCellSize {
		get { return transform.localScale.x; }
	}

	// Taille d'une cellule en pixels
	public static int tailleCellule;

	// Taille réservée en hauteur haute
	public static float topBandHeight = 0.5f;

	// Interpreter
	public InterpreterScript Interpreter;

	public int Columns { get; set; }
	public int Lines { get; set; }
    
	// Génération de notre grille
	public void initialise (List<Forme> modeles) {
        // Negative spacing would overlap cells, so only its magnitude is used.
        RelativeCellSpacing = Mathf.Abs(RelativeCellSpacing);
		
		// Récupération taille grille
        Columns = GridConfig.HorizontalCellCount;
        Lines = GridConfig.VerticalCellCount;

		// Redimensionnement cellule
		tailleCellule = Screen.width / (2 * Columns);

		// The cell size is capped by the screen height over the line count, so it fits both
		// directions; integer division truncates.
		if (tailleCellule > Screen.height / Lines)
			tailleCellule = Screen.height / Lines;
		
		GameObject gridOrigin = GameObject.FindGameObjectWithTag ("GridOrigin");

		// Destruction des cellules existantes
		GameObject[] alreadyInstanciated = GameObject.FindGameObjectsWithTag ("Cell");

		if (alreadyInstanciated.Count() > 0)
		{
			for (int i = 0; i < alreadyInstanciated.Count(); i++)
			{
				DestroyImmediate (alreadyInstanciated [i]);
			}
		}

		//destruction des objets code présents
		alreadyInstanciated = GameObject.FindGameObjectsWithTag ("TangibleObject");
		
		if (alreadyInstanciated.Count() > 0)
		{
			for (int i = 0; i < alreadyInstanciated.Count(); i++)
			{
				DestroyImmediate (alreadyInstanciated [i]);
			}
		}
		
		// Placement
		gridOrigin.transform.position = new Vector3 (0.0f, -3.0f, 0.0f);
		gridOrigin.transform.localScale = new Vector3 (1, 1, 1);
		
		// Destruction des cellules existantes
		if (_cellMatrix != null)
		{
			foreach (List<GameObject> lGO in _cellMatrix)
			{
				foreach (GameObject go in lGO)
				{
					Destroy (go);
				}
			}
		}
		
		_cellMatrix = new List<List<GameObject>> ();

		// Prefab de cellule
		var prefab = Resources.Load("Prefabs/Cell");
		
		// Génération du modèle
		for (int y = 0; y < Lines; y++)
		{
			List<GameObject> currentLine = new List<GameObject> ();
			
			for (int x = 0; x < Columns; x++)
			{
				// Instanciation de la cellule
				GameObject currentCell = Instantiate(prefab) as GameObject;
				
				// A failed instantiation skips only that cell, leaving the row shorter than
				// Columns.
				if (currentCell == null)
					continue;
				
				// Placement de la cellule
				Vector3 position = new Vector3 (((1 + RelativeCellSpacing) * x) + 0.5f, ((1 + RelativeCellSpacing) * y) + 0.1f);
				
				currentCell.transform.position = transform.position + position;
				
				currentCell.transform.parent = transform;

				// The collider covers the cell and its gap so neighbouring colliders meet with no
				// dead space.
				currentCell.GetComponent<BoxCollider2D>().size = Vector2.one + new Vector2(RelativeCellSpacing, RelativeCellSpacing);
				
				currentCell.GetComponentsInChildren<SpriteRenderer> ().ToList ().ForEach (spriteRenderer => {
					spriteRenderer.color = CellColor;
				});

				currentCell.GetComponentInChildren<TextMesh>().color = CellColor;

				// Ajout de la cellule à la ligne courant
				currentLine.Add (currentCell);
			}
			
			// Ajout ligne au modele
			_cellMatrix.Add (currentLine);
		}

		// Fitting runs after all cells are parented, since the grid's width and height depend on
		// them.
		TransformToFit ();

		// Génération de l'objet correspondant à la grille

		var prefabTangible = Resources.Load("Prefabs/TangibleObject");

		// Objects take the spaced cell footprint as local scale, so each covers one cell plus its
		// gap, matching the collider size set on the cells.
		var cellScale = new Vector2(1 + RelativeCellSpacing, 1 + RelativeCellSpacing);

        foreach (var config in this.GridConfig.TangibleObjects)
        {
            var modeleNumber = config.Key;
            var modeleConfig = config.Value;

            // Positionnement de l'objet tangible
            var currentCell = _cellMatrix[modeleConfig.PositionY][modeleConfig.PositionX];

            // Instantiation de l'objet
            GameObject currentGridObject = Instantiate(prefabTangible) as GameObject;

            // Stops placing all remaining objects once one instantiation fails.
            if (currentGridObject == null)
                break;

            currentGridObject.transform.parent = gameObject.transform;

            currentGridObject.transform.localScale = cellScale;

            // L'ajouter à la lsite des objets
            currentGridObject.GetComponent<TangibleObjectScript>().Configure(this, modeleNumber, currentCell, modeleConfig.Rotation, modeleConfig.Color, modeles[modeleNumber - 1]);
        }

	}

	public Vector2 getPosition(GameObject cell){
		
		int i = 0;
		int j = 0;
		
		// Scans row by row; if the cell is absent the loop stops with i equal to the line count
		// and j at 0, so the result lies outside the grid.
		while (_cellMatrix[i][j] != cell)
		{
			j++;
			
			if (j >= _cellMatrix[i].Count)
			{
				j = 0;
				i++;
			}
			
			if (i >= _cellMatrix.Count)
			{
				break;
			}
		}
	
		return new Vector2 (j, i);
	}

	public GameObject getCellAt(Vector2 vect){
	
		// A negative index on either axis is outside the grid.
		if (vect.x < 0 || vect.y < 0)
			return null;

		int x = (int)vect.x;
		int y = (int)vect.y;
		
		// Column bounds come from the first row only, which holds because every row gets the same
		// number of columns unless an instantiation failed.
		if (x >= _cellMatrix[0].Count || y >= _cellMatrix.Count)
			return null;

		return _cellMatrix[y][x];
	}

	private void TransformToFit()
	{
        //trouver la hauteur normale disponible pour placer la grille
        //soit 92% de l'ecran
        //et recuperation de la largeur disponible pour positionner
        //62% de l'ecran

        //recuperer des points du monde dans le monde virtuel
        Vector3 worldPositionLowerLeft = Camera.main.ViewportToWorldPoint(Vector3.zero);
        Vector3 worldPositionLowerRight = Camera.main.ViewportToWorldPoint(Vector3.right * 0.62f);
        Vector3 worldPositionUpperLeft = Camera.main.ViewportToWorldPoint(Vector3.up * 0.92f);

        //trouver la distance entre les point recuperés pour avoir la hauteur et la largeur normale
        float horizontalBandVirtualWidthMax = Vector3.Distance(worldPositionLowerLeft, worldPositionLowerRight);
        // topBandHeight is taken off in world units, leaving a band free above the grid inside the
        // 92% height.
        float verticalBandVirtualHeightMax = Vector3.Distance(worldPositionLowerLeft, worldPositionUpperLeft) - topBandHeight;

        //compare la largeur a remplir et celle disponible
        float ratioX = horizontalBandVirtualWidthMax / gameObject.Width();
        float ratioY = verticalBandVirtualHeightMax / gameObject.Height();

        //prend le ratio le plus petit
        //car l'objet doit toujours rentrer en longueur et en hauteur
        float ratio = Mathf.Min(ratioX, ratioY);

		// tailleCellule is recomputed here from 62% of the width and 92% of the height, replacing
		// the value set in initialise.
		tailleCellule = (int)((Screen.width * 0.62f) / Columns);
		
		if (tailleCellule > (int) ((Screen.height *0.92f) / Lines))
			tailleCellule = (int) ((Screen.height * 0.92f) / Lines);

        //on reajuste l'échelle
        transform.localScale = transform.localScale * ratio;

        //determiner le centre de la zone blanche
        Vector3 whiteZoneCenter = Camera.main.ViewportToWorldPoint(new Vector3(0.67f, 0.5f));

        //reajuster la position
        this.transform.position = new Vector3(whiteZoneCenter.x - gameObject.Width() * 0.5f, whiteZoneCenter.y - gameObject.Height() * 0.5f);
	}
}
