using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.IO; 
using JSONObjectLibrary;

/// <summary>
/// Tracks touch points across frames, groups free points into shapes matching loaded models, and
/// keeps each found shape bound to the fingers that form it.
/// </summary>
public class Tracking
{
	public List<Forme> formeModeles;
	public List<Forme> formeTrouvees; // Liste des formes trouvées sur l écran
	public List<Sommet> horsForme;
	/// <summary>
	/// Indexed directly by Touch.fingerId, so a finger id of 40 or more would fall outside the
	/// array.
	/// </summary>
	private SuiviTouche[] suivi;
	
	/// <summary>
	/// Throws InvalidDataException when no model file exists or none matches the given resolution.
	/// </summary>
	public Tracking (string resEcran)
	{
		formeModeles = new List<Forme> ();
		chargerForme (resEcran);
		formeTrouvees = new List<Forme> ();
		initialiserSuivi ();
		horsForme = new List<Sommet>();
	}

	/** Initialiser les 40 emplacements pour le nombre de doigts de l'utilisateur */
	private void initialiserSuivi()
	{
		suivi = new SuiviTouche[40];
		
		for (int i = 0; i < suivi.Length; i++) 
		{
			suivi[i] = new SuiviTouche();
		}
	}
	
	private void chargerForme(string resolution)
	{
	
		// Only files named forme_*.json under streamingAssets/forme are read; any other file in
		// that folder is ignored.
		List<string> listeFichier = Directory.GetFiles(Application.streamingAssetsPath+"/forme", "forme_*.json").ToList();		
		if (listeFichier.Count == 0)
			throw new System.IO.InvalidDataException("Aucune forme enregistré !");
		foreach (string unFichier in listeFichier)
		{
			ajouterFormeModele (unFichier, resolution);
		}
		if (formeModeles.Count == 0)
			throw new System.IO.InvalidDataException("Aucune forme pour cette resolution écran !");
	}
	
	private void ajouterFormeModele(string nomFichier, string resolution)
	{
		string content = File.ReadAllText (nomFichier);
		JSONObject json = new JSONObject (content);
		
		string res = json.GetField("resolution").str;
		
		// Eviter de charger les formes destinés à d'autres résolutions d'écran
		if (!resolution.Equals(res))
		{
			return;
		}
		
		// The numero links a found shape back to its model in getModelCorrespondant, so two models
		// sharing a numero would make the later one unreachable.
		int numero = (int)json.GetField("numero").i;
		double precision = json.GetField("precision").f;
		
		List<Sommet> lesSommets = new List<Sommet>();
		foreach (JSONObject sommets in json["sommets"].list)
		{
			double x = sommets.GetField("x").f;
			double y = sommets.GetField ("y").f;
			lesSommets.Add(new Sommet(x,y));
		}
		
		Forme f = new Forme (lesSommets);
		f.precision = precision;
		f.numeroObjet = numero;
		Debug.Log("numero " + numero);
		formeModeles.Add (f); // Sauvegarder le modele lu
	}
	
	/** Mettre à jour les coordonnées toucher  */
	public void UpdateTouch()
	{
		// Si aucune touche detectée, on clear la liste des sommets hors forme et les formes trouvées
		if (Input.touchCount == 0)
		{
			horsForme.Clear();
			foreach (Forme forme in formeTrouvees.ToList())
			{
				// The list is copied with ToList because supprimerForme removes items from
				// formeTrouvees while the loop runs.
				supprimerForme(forme);
			}
		}
		else
		{
			traiterTouches();
		}
	}
	
	/** Traiter les touchers détectées */
	private void traiterTouches()
	{
		// Aucun changement des touches déjà suivit
		if (aucunChangement ())
		{
			return;
		}
		// Reset le tableau des toucher traités
		for (int i = 0; i < suivi.Length; i++)
		{
			// The flags must be cleared first so that the sweep below can tell which slots got no
			// touch this frame.
			suivi[i].traite = false;
		}
		
		// Activité sur les doigts
		for (int i = 0; i < Input.touchCount; i++)
		{
			Forme supprimer = suivi[Input.GetTouch(i).fingerId].nouvelleValeur(Input.GetTouch(i));
			suivi[Input.GetTouch(i).fingerId].traite = true;
			// Si le doigt n'était plus associé à une forme antérieurement
			if (supprimer != null)
			{
				supprimerForme(supprimer);
			}
		}
		
		// Aucune activité sur les doigts mais présence de forme antérieurement
		for (int i = 0; i < suivi.Length; i++)
		{
			// A slot still bound to a shape but without a touch this frame means that finger
			// vanished, so its whole shape is dropped.
			if (!suivi[i].traite && suivi[i].formeAssocie != null)
			{
				supprimerForme(suivi[i].formeAssocie);
			}
		}
		
		// The order matters: free points must be rebuilt after removals and before the search, and
		// angles are updated only after new shapes are added.
		constituerNuage ();
		rechercherForme();
		miseAJourAngle(); // Mettre à jour la direction (angle) de la forme
	}
	
	/** Renvoi si les touchers détectées (généralement les doigts) n'ont pas changé de position */
	private bool aucunChangement()
	{
		int i = 0;
		while (i < Input.touchCount && Input.GetTouch(i).phase == TouchPhase.Stationary)
		{
			i++;
		}
		
		// It also returns true for zero touches, but UpdateTouch only calls this path when
		// touchCount is above zero.
		return i == Input.touchCount;
	}
	
	/** Supprimer la forme donnée de la liste, arrêter le suivi des doigts l'ayant */
	private void supprimerForme(Forme forme)
	{
		for (int i = 0; i < suivi.Length; i++)
		{
			// Matching is by hash code, so every slot sharing the shape is released, not only one.
			if (suivi[i].formeAssocie != null && suivi[i].formeAssocie.GetHashCode() == forme.GetHashCode())
			{
				suivi[i].detruite(); // Appeler la fonction traitant l'état des sommets détruite
			}
		}
		
		formeTrouvees.Remove(forme);
	}
	
	/** Mettre à jour la direction suivie par la forme */
	private void miseAJourAngle()
	{
		for (int i = 0; i < formeTrouvees.Count; i++)
		{
			Forme formeModele = getModelCorrespondant(formeTrouvees[i].numeroObjet);
			if (formeModele != null)
				formeTrouvees[i].calculMoyenneRotation(formeModele);
		}
	}
	
	/** Renvoi la forme modèle correspondante au numéro d'objet passé en paramètre */
	private Forme getModelCorrespondant(int numero)
	{
		int i = 0;
		while (i < formeModeles.Count && formeModeles[i].numeroObjet != numero)
		{
			i++;
		}
		
		if (i < formeModeles.Count)
		{
			return formeModeles[i];
		}
		
		return null;
	}
	
	/** Constituer la liste des sommets inutilisés par les formes */
	private void constituerNuage()
	{
		if (horsForme.Count > 0)
			horsForme.Clear();
		for (int i = 0; i < suivi.Length; i++)
		{
			// Slots marked -3 belong to a lifted finger and x of -1 marks an unused slot; both are
			// kept out of the free points.
			if (suivi[i].formeAssocie == null && suivi[i].numeroSommet != -3 && suivi[i].x > 0)
			{
				Sommet nouveau = new Sommet(suivi[i].x, suivi[i].y);
				horsForme.Add(nouveau);
			}
		}
	}
	
	/** Appeler la fonction de recherche de forme sur les sommets non utilisés */
	private void rechercherForme()
	{
		if (horsForme.Count == 0)
			return;
		List<Sommet> visible = new List<Sommet>();
		for (int i = 0; i < horsForme.Count; i++)
		{
			if (horsForme[i].x > 0)
			{
				visible.Add(horsForme[i]);
			}
		}
		// Verifier qu'aucune coordonnée erroné ne viennent polluer la recherche
		if (visible.Count < horsForme.Count)
			horsForme = visible;
		
		// Rechercher les formes
		for (int i = 0; i < formeModeles.Count; i++)
		{
			// Eviter les formes composées de plus de sommet
			if (formeModeles[i].getNombreSommet() > horsForme.Count)
				continue;
			
			Reconnaissance reconnaitre = new Reconnaissance();
			reconnaitre.modele = formeModeles[i];
			reconnaitre.nuage = horsForme;
			
			// Each model searches the same horsForme list, which ajouterFormeTrouvee shrinks, so
			// earlier models in formeModeles take points first.
			List<Forme> detectees = reconnaitre.detecter();
			
			if (detectees.Count > 0)
			{
				ajouterFormeTrouvee(detectees, formeModeles[i].numeroObjet); // Appeler l'ajout des formes aux formes trouvées, non suivit
			}
			reconnaitre.nuage = null;
			reconnaitre.modele = null;
			reconnaitre = null;
		}
	}
	
	/** Ajouter les formes passées en paramètre à la liste des formes trouvées et  */
	private void ajouterFormeTrouvee(List<Forme> formes, int numero)
	{
		for (int i = 0; i < formes.Count; i++)
		{
			// A candidate is kept only if all of its points are still free, which stops two shapes
			// from sharing a point.
			if (isToucheHorsForme(formes[i]))
			{
				formes[i].numeroObjet = numero;
				formeTrouvees.Add(formes[i]);
			}
		}
	}
	
	/** Vérifier si tous les sommets de la forme donnée en paramètre sont utilisés
	 * sinon retourner false et faire association des sommets */
	private bool isToucheHorsForme(Forme forme)
	{
		List<Sommet> sommetsForme = forme.lesSommets;
		int nbCorrespondant = 0;
		for (int i = 0; i < sommetsForme.Count; i++)
		{
			// Contains relies on Sommet equality, and the detected shape's points are taken to be
			// the same objects or values as those in the cloud.
			if (horsForme.Contains(sommetsForme[i]))
			{
				nbCorrespondant++;
			}
		}
		if (nbCorrespondant == forme.getNombreSommet())
		{
			for (int i = 0; i < sommetsForme.Count; i++)
			{
				horsForme.Remove(sommetsForme[i]);
				associerSuiviForme(forme, i);
			}
		}
		return nbCorrespondant == forme.getNombreSommet();
	}
	
	/** Pour chaque sommet d'une forme associer la position X,Y d'un sommet à un SuiviTouche */
	private void associerSuiviForme(Forme forme, int numeroSommet)
	{
		Sommet formeSommet = forme.lesSommets[numeroSommet];
		int i = 0;
		bool loop = true;
		while (i < suivi.Length && loop != false)
		{
			// Slots are matched by exact coordinates, and the first free slot that matches gets
			// the vertex.
			if (suivi[i].formeAssocie == null && suivi[i].x == formeSommet.x && suivi[i].y == formeSommet.y)
			{
				loop = false;
				suivi[i].formeAssocie = forme;
				suivi[i].numeroSommet = numeroSommet;
			}
			i++;
		}
	}
}
