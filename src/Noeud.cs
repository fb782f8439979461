using System;
using System.Collections.Generic;

/// <summary>
/// Noeud.
/// </summary>
public class Noeud {
    /// <summary>
    /// A node of the path tree. rang is the depth, with the root at 1.
    /// </summary>
    Noeud pere;
    bool boucle;
    int rang;

	/// <summary>
	/// Initializes a new instance of the <see cref="Noeud"/> class.
	/// </summary>
	/// <param name="parent">Parent.</param>
	/// <param name="start">Start.</param>
	public Noeud(Noeud parent, Sommet start) {
		this.rang = 1;
		this.debut = start;
		this.pere = parent;
		this.fils = new List<Noeud>();
	}

	Sommet debut { get; set; }
	List<Noeud> fils { get; set; }

	/// <summary>
	/// l'ensemble des ascendants de ce noeud.
	/// </summary>
	/// <returns>The ancetre = all son parent... all list sommets.</returns>
	public List<Sommet> parente() {
		List<Sommet> retour = new List<Sommet>();
		if (pere != null) {
			retour.Add(pere.debut);
			List<Sommet> peressommets = pere.parente();
			foreach (Sommet s in peressommets) {
				retour.Add(s);
			}
		}
		return retour;
	}

	/// <summary>
	/// Adds the node as a child unless its vertex is already an ancestor; back on the root's vertex, the cycle closes.
	/// </summary>
	/// <param name="noeud">Noeud.</param>
	public void ajouterFils(Noeud noeud) {
		List<Sommet> Ascendance = parente();
		// on verifie le prec
		if (Ascendance.Count != 0 && Ascendance[Ascendance.Count - 1].Equals(noeud.debut)) {
            boucle = true;
        }
		// verifier si pas déja dans la parente
		if (Ascendance.Count != 0 && !Ascendance.Contains(noeud.debut)) {
            noeud.rang = rang + 1;
            fils.Add(noeud);
        }
		// si parent == null or parent s'arrete au cycle
		if (Ascendance.Count == 0) {
			noeud.rang = rang + 1;
            fils.Add(noeud);
        }
    }

	/// <summary>
	/// Liberer.
	/// </summary>
	public void liberer() {
        // Detaching from the parent hides this node from getFeuille. fils becomes null, so the
        // node must not be used afterwards.
        if (pere != null) {
            pere.fils.Remove(this);
            pere = null;
        }
        fils = null;
    }

	/// <summary>
	/// Renseigner l'arbre
	/// </summary>
	/// <param name="gv">Gv.</param>
	/// <param name="tailleFillation">Taille fillation.</param>
	public void renseigner(GereVecteur gv, int tailleFillation) {
		//renseigner le premier niveau
		if (pere == null) {
			List<Sommet> lesFils = debut.atteindAPartir(gv, debut);
			for (int i = 0; i < lesFils.Count; i++) {
				Noeud n = new Noeud(this, lesFils[i]);
				ajouterFils(n);
			}
		} else {
			// Non-root nodes do not step straight back to their parent. The comparison inside
			// atteindAPartir is by reference.
			List<Sommet> lesFils = debut.atteindAPartir(gv, pere.debut);
			for (int i = 0; i < lesFils.Count; i++) {
				Noeud n = new Noeud(this, lesFils[i]);
				ajouterFils(n);
			}
		}
		//renseigner la prochaine ligne si besoin
		if (tailleFillation > rang) {
			for (int i = 0; i < fils.Count; i++) {
				fils[i].renseigner(gv, tailleFillation);
			}
		}

	}

	/// <summary>
	/// Gets the feuille.
	/// </summary>
	/// <returns>All noeud without sons</returns>
	public List<Noeud> getFeuille() {
		List<Noeud> retour = new List<Noeud>();
		foreach (Noeud n in fils) {
			if (n.fils.Count == 0) {
				retour.Add(n);
			} else {
				List<Noeud> tmp = n.getFeuille();
				foreach (Noeud t in tmp) {
					retour.Add(t);
				}
			}
		}
		return retour;
	}

	/// <summary>
	/// Removes this node when it is a leaf that did not close the cycle.
	/// </summary>
    public void supprimerFormeNonFinie() {
        // A leaf that did not close the cycle is removed, and supprimerFils repeats the check
        // upward through parents left childless.
        if (pere != null && fils.Count == 0 && !boucle) {
            pere.supprimerFils(this);
        }
    }

	/// <summary>
	/// Gets the forme.
	/// </summary>
	/// <returns>The forme construit theoriquement avec les sommet des parents.</returns>
	public Forme getForme() {
		//on retourne la forme que si elle a un enfant qui forme en cycle avec celui-là
		if (fils.Count != 0 && boucle == false) {
			return null;
		}
		List<Sommet> route = parente();
		route.Reverse();
		route.Add(debut);
		return new Forme(route);
	}

	public override string ToString() {
		return string.Format("[Noeud: debut={0}, nb fils={1}]", debut.ToString(), fils.Count);
	}

	/// <summary>
	/// Removes the child, then this node if it is left an unfinished leaf.
	/// </summary>
	/// <param name="noeud">Noeud.</param>
	void supprimerFils(Noeud noeud) {
		fils.Remove(noeud);
		supprimerFormeNonFinie();
	}
}
