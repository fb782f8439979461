using System;
using System.Collections.Generic;

public class SommetsUtil {

	public SommetsUtil() {

	}

	/// <summary>
	/// Moves every point by the vector.
	/// </summary>
	/// <returns>j'applique le vecteur fournit a chaque points de l'ensemble</returns>
	/// <param name="ensemble">Ensemble.</param>
	/// <param name="vecteur">Vecteur.</param>
	public static List<Sommet> opTranslation(List<Sommet> ensemble, Vecteur vecteur) {
		List<Sommet> retour = new List<Sommet>();
		foreach (Sommet s in ensemble) {
			double x = s.x + vecteur.getX();
			double y = s.y + vecteur.getY();
			retour.Add(new Sommet(x, y));
		}
		return retour;
	}

	/// <summary>
	/// Turns the points by angle degrees about their centre.
	/// </summary>
	/// <returns>The rotation, a chaque sommets.</returns>
	/// <param name="ensemble">Ensemble.</param>
	/// <param name="angle">Angle.</param>
	public static List<Sommet> opRotation(List<Sommet> ensemble, Double angle) {
		Sommet centre = getCentre(ensemble);
		//on place au point (0,0) l'ensemble
		List<Sommet> tmp = opTranslation(ensemble, new Vecteur(centre, new Sommet(0, 0)));
		//on determine la rotation a appliquer
		double angleRad = MathUtil.DegreeToRadian(angle);
		double cos = Math.Cos(angleRad);
		double sin = Math.Sin(angleRad);
		//on effectue l'opération sur chacun des points
		foreach (Sommet s in tmp) {
			// Standard rotation: (1,0) turned 90 degrees becomes (0,1).
			double xr = s.x * cos - s.y * sin;
			double yr = s.y * cos + s.x * sin;
			// Editing in place leaves ensemble unchanged, because tmp holds new points from
			// opTranslation.
			s.x = xr;
			s.y = yr;
		}
		//on repositionne l'ensemble à sa position initiale
		tmp = opTranslation(tmp, new Vecteur(new Sommet(0, 0), centre));
		return tmp;
	}

	/// <summary>
	/// Gets the centre.
	/// </summary>
	/// <returns>The centre.</returns>
	/// <param name="ensemble">Ensemble.</param>
	public static Sommet getCentre(List<Sommet> ensemble) {
		double xTot = 0;
		double yTot = 0;
		foreach (Sommet s in ensemble) {
			xTot += s.x;
			yTot += s.y;
		}
		xTot = xTot / ensemble.Count;
		yTot = yTot / ensemble.Count;
		return new Sommet(xTot, yTot);
	}
}
