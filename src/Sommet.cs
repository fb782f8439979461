using System;
using System.Collections.Generic;

/// <summary>
/// Sommet.
/// </summary>
[Serializable()]
public class Sommet {

	/// <summary>
	/// Initializes a new instance of the <see cref="Sommet"/> class.
	/// </summary>
	public Sommet() {

	}

	/// <summary>
	/// Initializes a new instance of the <see cref="Sommet"/> class.
	/// </summary>
	/// <param name="px">Px.</param>
	/// <param name="py">Py.</param>
	public Sommet(double px, double py) {
		x = px;
		y = py;
	}

    /// <summary>
    /// Gets or sets the x.
    /// </summary>
    /// <value>The x.</value>
    public double x { get; set; }
    /// <summary>
    /// Gets or sets the y.
    /// </summary>
    /// <value>The y.</value>
    public double y { get; set; }

	/// <summary>
	/// Gets the vecteur.
	/// </summary>
	/// <returns>The vecteur.</returns>
	/// <param name="gv">Gv.</param>
	public List<Vecteur> getVecteur(GereVecteur gv) {
		return gv.getVecteur(this);
	}

	/// <summary>
	/// Gets the nombre vecteur.
	/// </summary>
	/// <returns>The nombre vecteur.</returns>
	/// <param name="gv">Gv.</param>
	public int getNombreVecteur(GereVecteur gv) {
		return gv.getNombreVecteur(this);
	}

	/// <summary>
	/// Adds the vecteur.
	/// </summary>
	/// <param name="vecteur">Vecteur.</param>
	public void addVecteur(GereVecteur gv, Vecteur vecteur) {
		gv.add(vecteur);
	}

	/// <summary>
	/// The vertices this one reaches through its vectors, apart from deb.
	/// </summary>
	/// <returns>The vertices reached.</returns>
	/// <param name="deb">Deb.</param>
	public List<Sommet> atteindAPartir(GereVecteur gv, Sommet deb) {
		List<Vecteur> vects = gv.getVecteur(this);
		List<Sommet> atteint = new List<Sommet>();
		foreach (Vecteur tmp in vects) {
			if (tmp.fin != deb) {
				atteint.Add(tmp.fin);
			}
		}
		return atteint;
	}

	/// <summary>
	/// Fragment the specified modele
	/// </summary>
	/// <param name="modele">Modele.</param>
	public bool fragment(GereVecteur gv, Forme modele) {
		List<Vecteur> vecteurs = gv.getVecteur(this);
		List<Vecteur> resultat = new List<Vecteur>();

		for (int i = 0; i < vecteurs.Count; i++) {
			Vecteur tmp = vecteurs[i];

			for (int j = 0; j < vecteurs.Count; j++) {
				if (j == i) continue;
				Vecteur tmp2 = vecteurs[j];
				if (modele.consecutif(tmp.taille, tmp2.taille)) {
					if (!resultat.Contains(tmp)) resultat.Add(tmp);
					if (!resultat.Contains(tmp2)) resultat.Add(tmp2);
				}
			}
		}
		if (resultat.Count == 0)
			return false;
		// Removing before adding leaves exactly the kept vectors for this vertex, each once.
		gv.supprimer(vecteurs);
		gv.addAll(resultat);
		return true;
	}

	/// <summary>
	/// Determines whether the specified <see cref="Sommet"/> is equal to the current <see cref="Sommet"/>.
	/// </summary>
	/// <returns><c>true</c> if the specified <see cref="Sommet"/> is equal to the current <see cref="Sommet"/>;
	/// otherwise, <c>false</c>.</returns>
	/// <param name="obj">The <see cref="Sommet"/> to compare with the current <see cref="Sommet"/>.</param>
	public override bool Equals(Object obj) {
		if (obj == null)
			return false;
		Sommet autre = obj as Sommet;
		if (autre == null)
			return false;
		return (x == autre.x && y == autre.y);
	}

	/// <summary>
	/// Equals the specified som.
	/// </summary>
	/// <param name="som">Som.</param>
	public Boolean Equals(Sommet som) {
		if (som == null)
			return false;
		return (x == som.x && y == som.y);
	}

	/// <summary>
	/// Gets the hash code.
	/// </summary>
	/// <returns>The hash code.</returns>
	public override int GetHashCode() {
		int prime = 31;
		int result = 1;
		long temp;
		temp = BitConverter.DoubleToInt64Bits(x);
		// Folds both 32-bit halves of each coordinate's bit pattern. Equal coordinates always give
		// equal hashes.
		result = prime * result + (int)(temp ^ (temp >> 32));
		temp = BitConverter.DoubleToInt64Bits(y);
		result = prime * result + (int)(temp ^ (temp >> 32));
		return result;
	}

	public override string ToString() {
		return string.Format("[Sommet: x={0}, y={1}]", x, y);
	}
}
