using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Closed polygon built from an ordered vertex list. Sides, their lengths and the angles are
/// derived from that order and stay aligned by index.
/// </summary>
public class Forme : IComparable {
	
	private static bool debug = true;

	public int numeroObjet { get; set; }
	public List<Sommet> lesSommets { get; set; }
	public double[] tailleCote;
	public double[] angles;
	public double precision { get; set; }
	public double rotation { get; set; }
	public List<Vecteur> lesVecteurs { get; set; }

	/// <summary>
	/// Initializes a new instance of the <see cref="Forme"/> class.
	/// </summary>
	/// <param name="sommets">Sommets.</param>
	public Forme(List<Sommet> sommets) {
		// A float literal, so the tolerance is the nearest float to 0.01 widened to double. It is
		// used for lengths, and in CompareTo for angles in degrees.
		precision = 0.01f;
		this.lesSommets = sommets;
		this.lesVecteurs = new List<Vecteur>();
		// Sizes and angles are read from lesVecteurs, so the vectors must be built first.
		this.determinerVecteurs();
		this.determinerTailles();
		this.determinerAngles();
	}

	/// <summary>
	/// Gets the nombre sommet.
	/// </summary>
	/// <returns>The nombre sommet.</returns>
	public int getNombreSommet() {
		return this.lesSommets.Count;
	}

	/// <summary>
	/// Whether a side has this length, within precision.
	/// </summary>
	/// <returns><c>true</c> if a side has that length, <c>false</c> otherwise.</returns>
	/// <param name="taille">Taille.</param>
	public bool porteSegmentdeTaille(double taille) {
		int i = 0;
		bool retour = true;
		while (i < tailleCote.Length && retour != false) {
			double diff = tailleCote[i] - taille;
			if (Math.Abs(diff) <= precision) {
				retour = false;
			} else {
				i = i + 1;
			}
		}
		return !retour;
	}

	/// <summary>
	/// Whether two of the vertex's vectors have the length of a side next to vertex rang.
	/// </summary>
	/// <returns><c>true</c> if the vertex can stand for vertex rang, <c>false</c> otherwise.</returns>
	/// <param name="gv">Gv.</param>
	/// <param name="sommet">Sommet.</param>
	/// <param name="rang">Rang.</param>
	public bool estSommetDeRang(GereVecteur gv, Sommet sommet, int rang) {
		List<Vecteur> lesVecteurs = sommet.getVecteur(gv);
		double tailleDebut = 0;
		double tailleFin = tailleCote[rang];
		if (rang == 0) {
			tailleDebut = tailleCote[tailleCote.Length - 1];
		} else {
			tailleDebut = tailleCote[rang - 1];
		}
		int j = 0;
		int nbControle = 0;
		for (; j < lesVecteurs.Count && nbControle < 2; j++) {
			double debutDiff = Math.Abs(lesVecteurs[j].taille - tailleDebut);
			double finDiff = Math.Abs(lesVecteurs[j].taille - tailleFin);
			if (debutDiff <= precision || finDiff <= precision) {
				nbControle = nbControle + 1;
			}
		}
		return nbControle >= 2;
	}

	/// <summary>
	/// Whether the other shape has the same vectors in any order: the same polygon from another start.
	/// </summary>
	/// <returns><c>true</c> if both shapes are the same cycle, <c>false</c> otherwise.</returns>
	/// <param name="autre">Autre.</param>
	public bool isCycle(Forme autre) {
		if (lesVecteurs.Count != autre.lesVecteurs.Count) {
			return false;
		}
		List<Vecteur> copieLePremier = new List<Vecteur>(lesVecteurs);

		foreach (Vecteur aTrouver in autre.lesVecteurs) {
			copieLePremier.Remove(aTrouver);
		}
		return copieLePremier.Count == 0;
	}

	/// <summary>
	/// Whether, in vector order, the side of length tailleA is followed by a side of length tailleB.
	/// </summary>
	/// <returns><c>true</c> if the two lengths are consecutive sides, <c>false</c> otherwise.</returns>
	/// <param name="tailleA">Taille a.</param>
	/// <param name="tailleB">Taille b.</param>
	public bool consecutif(double tailleA, double tailleB) {
		int i = 0;
		bool retour = true;
		double diff;
		while (i < tailleCote.Length && retour != false) {
			diff = tailleA - tailleCote[i];
			if (Math.Abs(diff) <= precision) {
				retour = false;
			} else {
				i++;
			}
		}
		if (retour) {
			return false;
		}
		double next = 0;
		if ((i + 1) == tailleCote.Length) {
			next = tailleCote[0];
		} else {
			next = tailleCote[i + 1];
		}
		diff = tailleB - next;
		return Math.Abs(diff) <= precision;
	}

	/// <summary>
	/// Sets rotation to this shape's turn against the reference, measured on the longest side.
	/// </summary>
	/// <param name="referentiel">Referentiel.</param>
	public void calculMoyenneRotation(Forme referentiel) {
		if (lesVecteurs.Count != referentiel.lesVecteurs.Count) {
			return;
		}
		double below = lesVecteurs[0].taille - referentiel.lesVecteurs[0].taille;
		if (below < 0) {
			below = -below;
		}
		if (below < referentiel.precision) {
			//trouvez le plus grand coté
			double coteMax = 0;
			int indice = -1;
			for (int i = 0; i < lesVecteurs.Count; i++) {
				Vecteur u = lesVecteurs[i];
				if (u.taille > coteMax) {
					coteMax = u.taille;
					indice = i;
				}
			}
			//déterminer l'angle de rotation
			Vecteur vect = lesVecteurs[indice];
			Vecteur vectRef = referentiel.lesVecteurs[indice];
			if (!opRotation(referentiel)) {
				double angle = Math.Atan2(vect.getY(), vect.getX())
					- Math.Atan2(vectRef.getY(), vectRef.getX());
				// Atan2 differences lie within (-360,360) degrees, so +360 then %360 maps them
				// into [0,360). For example, -90 becomes 270.
				rotation = (MathUtil.RadianToDegree(angle) + 360) % 360;
				//on repositionne la forme
				repositionner();
				// After repositionner the vectors run the other way, so the longest side, vector
				// indice before, is now vector (n - 2 - indice) mod n; it is compared with the
				// reference side of the same length.
				vect = lesVecteurs[(2 * lesVecteurs.Count - 2 - indice) % lesVecteurs.Count];
				vectRef = referentiel.lesVecteurs.Find(u => Math.Abs(u.taille - vect.taille) <= referentiel.precision);
			}

			double angle2 = Math.Atan2(vect.getY(), vect.getX())
				- Math.Atan2(vectRef.getY(), vectRef.getX());
			rotation = (MathUtil.RadianToDegree(angle2) + 360) % 360;
			if (!debug) {
				string ecrire = string.Empty;
				string ecrireReferentiel = string.Empty;
				for (int i = 0; i < lesSommets.Count; i++) {
					ecrire = ecrire + '(' + lesSommets[i].x + ',' + lesSommets[i].y + ") / ";
					ecrireReferentiel = ecrireReferentiel + '(' + referentiel.lesSommets[i].x + ',' + referentiel.lesSommets[i].y + ") / ";
				}
				Debug.Log("Les sommets = " + ecrire + " \n\r referentiel = " + ecrireReferentiel + "\n\r  angle = " + rotation);
			}
			return;
		}
	}

	/// <summary>
	/// Repositionner.
	/// </summary>
	void repositionner() {
		// Reversing the vertices walks the polygon the other way. Vectors, sizes and angles are
		// rebuilt so they stay aligned with the new order.
		this.lesSommets.Reverse();
		this.lesVecteurs = new List<Vecteur>();
		this.determinerVecteurs();
		this.determinerTailles();
		this.determinerAngles();
	}

	/// <summary>
	/// Whether every side is turned from the reference's by the first side's turn, within 45°.
	/// </summary>
	/// <returns><c>true</c> if the sides turn alike, <c>false</c> otherwise.</returns>
	/// <param name="referentiel">Referentiel.</param>
	bool opRotation(Forme referentiel) {
		Vecteur v = referentiel.lesVecteurs[0];
		Vecteur vect = lesVecteurs[0];
		double angle = Math.Atan2(vect.getY(), vect.getX())
		               - Math.Atan2(v.getY(), v.getX());
		double angle1 = (MathUtil.RadianToDegree(angle) + 360) % 360;
		bool vraiment = true;
		for (int i = 1; i < lesVecteurs.Count; i++) {
			Vecteur vect1 = lesVecteurs[i];
			Vecteur v1 = referentiel.lesVecteurs[i];
			double angle1b = Math.Atan2(vect1.getY(), vect1.getX())
			                 - Math.Atan2(v1.getY(), v1.getX());
			double angle1bis = (MathUtil.RadianToDegree(angle1b) + 360) % 360;
			double angle1ter = Math.Abs((angle1 - angle1bis + 540) % 360 - 180);
			if (angle1ter > 45) {
				vraiment = false;
			}
		}
		return vraiment;
	}

	/// <summary>
	/// Sets rotation to the first side's turn against the reference when every side turns alike, within 15°.
	/// </summary>
	/// <returns><c>true</c> if the sides turn alike, <c>false</c> otherwise.</returns>
	/// <param name="referentiel">Referentiel.</param>
	public bool calculAngleRotation(Forme referentiel) {
		if (lesVecteurs.Count != referentiel.lesVecteurs.Count) {
			return false;
		}
		Vecteur v = lesVecteurs[0];
		Vecteur v1 = referentiel.lesVecteurs[0];
		double angle = Math.Atan2(v.getY(), v.getX())
		               - Math.Atan2(v1.getY(), v1.getX());

		angle = (MathUtil.RadianToDegree(angle) + 360) % 360;
		int i = 1;
		bool continuer = true;
		for (; i < lesVecteurs.Count && continuer != false; i++) {
			v = lesVecteurs[i];
			v1 = referentiel.lesVecteurs[i];
			double angle2 = Math.Atan2(v.getY(), v.getX())
			                - Math.Atan2(v1.getY(), v1.getX());
			angle2 = (MathUtil.RadianToDegree(angle2) + 360) % 360;
			double diff = angle - angle2;
			if (Math.Abs((diff + 540) % 360 - 180) > 15) {
				continuer = false;
			}
		}
		if (continuer) {
			rotation = angle;
		}
		return continuer;
	}

	/// <summary>
	/// Whether some sides, but not all, are the opposite of the model's.
	/// </summary>
	/// <returns><c>true</c> if the shape is a mirror image of the model, <c>false</c> otherwise.</returns>
	public bool isSymetrieDe(Forme modele) {
		int nbVecteursTailleNulle = 0;
		for (int i = 0; i < lesVecteurs.Count; i++) {
			Vecteur resultat = lesVecteurs[i].add(modele.lesVecteurs[i]);
			if (resultat.taille <= precision) {
				nbVecteursTailleNulle = nbVecteursTailleNulle + 1;
			}
		}
		return !((nbVecteursTailleNulle == 0) || (nbVecteursTailleNulle == lesVecteurs.Count));
	}

	public override string ToString() {
		return string.Format("[Forme: lesSommets={0}, rotation={1}]", lesSommets, rotation);
	}

	/// <summary>
	/// compare this to the specified object
	/// </summary>
	/// <returns>0 : equal; -1 : not comparable or side/angle mismatch; 1 : same nbSommet and taille not good</returns>
	/// <param name="obj">Object.</param>
	public int CompareTo(object obj) {
		Forme autre = obj as Forme;
		if (autre == null) {
			return -1;
		}

		int retour = autre.lesSommets.Count - lesSommets.Count;
		if (retour != 0) {
			return retour;
		}
		//test de la taille des cotes
		for (int i = 0; i < tailleCote.Length; i++) {
			if (retour == 0) {
				retour = -1;				
				double diff = autre.tailleCote[i] - tailleCote[i];
				if (diff != 0)
					retour = 1;
				if (Math.Abs(diff) <= precision) {
					retour = 0;
				}
			}
		}
		if (retour != 0) {
			return retour;
		}
		//test de la valeur des angles
		for (int i = 0; i < angles.Length; i++) {
			if (retour == 0) {
				retour = -1;
				double diff = autre.angles[i] - angles[i];
				if (diff != 0)
					retour = 1;
				if (Math.Abs(diff) < precision) {
					retour = 0;
				}
			}
		}

		return retour;
	}

	/// <summary>
	/// Gets the hash code.
	/// </summary>
	/// <returns>The hash code.</returns>
	public override int GetHashCode() {
		int prime = 31;
		int result = 1;
		result = (prime * result)
				+ ((lesSommets == null) ? 0 : lesSommets.GetHashCode());
		return result;
	}

	/// <summary>
	/// Determines whether the specified <see cref="Forme"/> is equal to the current <see cref="Forme"/>.
	/// </summary>
	/// <returns><c>true</c> if the specified <see cref="Forme"/> is equal to the current <see cref="Forme"/>;
	/// otherwise, <c>false</c>.</returns>
	/// <param name="obj">The <see cref="Forme"/> to compare with the current <see cref="Forme"/>.</param>
	public override bool Equals(object obj) {
		if (obj == null)
			return false;
		Forme autre = obj as Forme;
		if (autre == null)
			return false;
		// List<T> does not override Equals, so two Formes are equal only when they share the same
		// vertex list instance.
		return this.lesSommets.Equals(autre.lesSommets);
	}

	/// <summary>
	/// Equals the specified forme.
	/// </summary>
	/// <param name="forme">Forme.</param>
	public bool Equals(Forme forme) {
		if (forme == null)
			return false;
		return this.lesSommets.Equals(forme.lesSommets);
	}

	/// <summary>
	/// Determines the vecteurs.
	/// </summary>
	void determinerVecteurs() {
		for (int i = 0; i < this.lesSommets.Count; i++) {
			Vecteur v = null;
			if ((i + 1) < this.lesSommets.Count) {
				v = new Vecteur(this.lesSommets[i], this.lesSommets[i + 1]);
			} else {
				v = new Vecteur(this.lesSommets[i], this.lesSommets[0]);
			}
			this.lesVecteurs.Add(v);
		}
	}

	/// <summary>
	/// Determines the tailles.
	/// </summary>
	void determinerTailles() {
		tailleCote = new double[lesVecteurs.Count];
		for (int i = 0; i < lesVecteurs.Count; i++) {
			tailleCote[i] = lesVecteurs[i].taille;
		}
	}

	/// <summary>
	/// Determines the angles.
	/// </summary>
	void determinerAngles() {
		angles = new double[lesVecteurs.Count];

		for (int i = 0; i < lesVecteurs.Count; i++) {
			double theta = 0;
			// The first vertex's incoming side is the last side, closing the polygon.
			if (i == 0) {
				Vecteur tmp = lesVecteurs[lesVecteurs.Count - 1].getNormalise();
				theta = tmp.produitScalaire(lesVecteurs[0]);
			} else {
				Vecteur tmp = lesVecteurs[i - 1].getNormalise();
				theta = tmp.produitScalaire(lesVecteurs[i]);
			}
			theta = Math.Acos(Math.Abs(theta));
			angles[i] = MathUtil.RadianToDegree(theta);
		}
	}
}
