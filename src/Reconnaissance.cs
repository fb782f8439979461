using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reconnaissance.
/// </summary>
public class Reconnaissance {

    GereVecteur gv;

	/// <summary>
	/// Initializes a new instance of the <see cref="Reconnaissance"/> class.
	/// </summary>
	public Reconnaissance() {
		this.nuage = new List<Sommet>();
	}

	/// <summary>
	/// Gets or sets the modele.
	/// </summary>
	/// <value>The modele.</value>
	public Forme modele { get; set; }
	/// <summary>
	/// Gets or sets the nuage.
	/// </summary>
	/// <value>The nuage.</value>
	public List<Sommet> nuage { get; set; }

	/// <summary>
	/// Detecter le modele dans le nuage
	/// </summary>
	public List<Forme> detecter() {
        gv = new GereVecteur();        
		validationDetectionPossible();
		// Stores vectors only between points whose distance matches a model side. Every ordered
		// pair is tried, so both directions are kept.
		determinerLesVecteur();

		// A corner needs at least two matching vectors.
		List<Sommet> entree = conserverCompatible(nuage);
		List<Forme> retour = new List<Forme>();
		if (entree.Count < modele.getNombreSommet()) {
			return retour;
		}
		// fragment prunes gv in place, so the vector counts are checked again afterwards.
		filtrerSommetCompatible(entree);
		if (entree.Count < modele.getNombreSommet()) {
			entree.Clear();
			return retour;
		}
		entree = conserverCompatible(entree);
		// Starting points must carry the sides around model vertex 0.
		List<Sommet> departCandidat = getDebutForme(entree);
		if (departCandidat.Count == 0) {
			entree.Clear();
			return retour;
		}
		for (int i = 0; i < departCandidat.Count; i++) {
			Sommet s = departCandidat[i];
			Noeud premier = new Noeud(null, s);
			premier.renseigner(gv, modele.getNombreSommet());
			// Pruning first leaves only leaves that closed the cycle.
			foreach (Noeud feuille in premier.getFeuille()) {
				feuille.supprimerFormeNonFinie();
			}
			foreach (Noeud feuille in premier.getFeuille()) {
				Forme tmp = feuille.getForme();
				// Contains matches only the same vertex list instance. ajouterForme's isCycle is
				// what drops the same shape found from another start. CompareTo returns -1 for
				// null, so a null tmp is not kept.
				if (!retour.Contains(tmp) && modele.CompareTo(tmp) == 0) {
					ajouterForme(retour, tmp);
				}
			}
			// The tree is taken apart before the next starting point.
			libererArbre(premier);
		}
        if (retour.Count > 1) {
            // Keeps only shapes whose side rotations agree with the model's.
            retour = eliminerSymetries(retour);
        }
        return retour;
    }

	/// <summary>
	/// Keeps the shapes whose sides all turn alike against the model, which drops mirror images.
	/// </summary>
	/// <returns>The shapes kept.</returns>
	/// <param name="formes">Formes.</param>
    List<Forme> eliminerSymetries(List<Forme> formes) {
        List<Forme> retour = new List<Forme>();
        foreach (Forme f in formes) {
            if (f.calculAngleRotation(modele)) {
                retour.Add(f);
            }
        }
        return retour;
    }

	/// <summary>
	/// Takes the tree apart, leaves first.
	/// </summary>
    void libererArbre(Noeud racine) {
        // Each pass frees the current leaves, exposing their parents as new leaves, until the root
        // has no children.
        while (racine.getFeuille().Count != 0) {
            List<Noeud> feuille = racine.getFeuille();
            foreach (Noeud f in feuille) {
                f.liberer();
            }
        }
    }

	/// <summary>
	/// Adds the shape unless the list already holds the same cycle.
	/// </summary>
	void ajouterForme(List<Forme> liste, Forme forme) {
		int i = 0;
		bool accepter = true;
		for (; i < liste.Count && accepter != false; i++) {
			if (liste[i].isCycle(forme)) {
				accepter = false;
            }
        }
		if (accepter) {
			liste.Add(forme);
		}
	}

	/// <summary>
	/// Gets the debut forme.
	/// </summary>
	/// <returns>The debut forme.</returns>
	/// <param name="ret">Ret.</param>
	List<Sommet> getDebutForme(List<Sommet> ret) {
		List<Sommet> departCandidat = new List<Sommet>();
		for (int i = 0; i < ret.Count; i++) {
			if (modele.estSommetDeRang(gv, ret[i], 0)) {
				departCandidat.Add(ret[i]);
			}
		}
		return departCandidat;
	}

	/// <summary>
	/// Keeps the vertices whose vectors hold two consecutive sides of the model.
	/// </summary>
	void filtrerSommetCompatible(List<Sommet> sommetEnTest) {
		List<Sommet> retour = new List<Sommet>();
		foreach (Sommet s0 in sommetEnTest) {
			if (s0.fragment(gv, modele)) {
				retour.Add(s0);
			}
		}
		sommetEnTest.Clear();
		sommetEnTest.AddRange(retour);
	}

	/// <summary>
	/// Conserve les sommets portant plus d'un vecteur.
	/// </summary>
	/// <param name="nuage2">Nuage2.</param>
	List<Sommet> conserverCompatible(List<Sommet> nuage2) {
		List<Sommet> retour = new List<Sommet>();
		foreach (Sommet s in nuage2) {
			if (s.getNombreVecteur(gv) > 1) {
				retour.Add(s);
			}
		}
		return retour;
	}

	/// <summary>
	/// Stores the vector of each ordered pair of points whose length is a side of the model.
	/// </summary>
	void determinerLesVecteur() {
		// One scratch vector is reused for all n(n-1) ordered pairs; 36 points give 1260 checks.
		// Only matches are stored through getInstance.
		Vecteur tmp = new Vecteur();
		int nb = 0, nbSommetCorrect = 0;
		for (int i = 0; i < nuage.Count; i++) {
			Sommet s = nuage[i];
			for (int j = 0; j < nuage.Count; j++) {
				if (i == j)
					continue;
				nb++;
				Sommet s2 = nuage[j];
				tmp.changerValeur(s, s2);
				if (modele.porteSegmentdeTaille(tmp.taille)) {
					Vecteur us = tmp.getInstance();
					s.addVecteur(gv, us);
					nbSommetCorrect++;
				}
			}
		}
	}

	/// <summary>
	/// Checks that there is a model and a cloud large enough to hold it.
	/// </summary>
	void validationDetectionPossible() {
		// Throws ArgumentException when there is no model, the cloud is empty, or the cloud has
		// fewer points than the model.
		if (this.modele == null) {
			throw new ArgumentException("Aucun modele a reconaitre ! detection impossible");
		}
		if (this.nuage == null || this.nuage.Count == 0) {
			throw new ArgumentException("Aucun ensemble de point dans lequel rechercher le modele");
		}
		if (this.nuage.Count < this.modele.getNombreSommet()) {
			throw new ArgumentException("le nuage de point ne possede pas assez de point pour contenir le modele");
		}
	}
}
