/*
 * Keeps all vectors in one shared list and finds those starting at a vertex by Equals, so vertices
 * with the same coordinates share vectors.
 */
using System;
using System.Collections.Generic;

public class GereVecteur {

	List<Vecteur> vecteurs;

	public GereVecteur() {
		vecteurs = new List<Vecteur>();
	}

	public List<Vecteur> getVecteur(Sommet debut) {
		List<Vecteur> retour = new List<Vecteur>();
		foreach (Vecteur tmp in vecteurs) {
			if (tmp.debut.Equals(debut)) {
				retour.Add(tmp);
			}
		}
		return retour;
	}

	public int getNombreVecteur(Sommet debut) {
		return getVecteur(debut).Count;
	}

	public void add(Vecteur vecteur) {
		vecteurs.Add(vecteur);
	}

	public void addAll(List<Vecteur> liste) {
		foreach (Vecteur v in liste) {
			add(v);
		}
    }

	/// <summary>
	/// Each Remove drops only the first stored entry equal to the listed vector.
	/// </summary>
	public void supprimer(List<Vecteur> liste) {
		foreach (Vecteur v in liste) {
			vecteurs.Remove(v);
		}
	}
}
