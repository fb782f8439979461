using System;

public class Vecteur
{
    public Vecteur()
    {

    }
    
    public Vecteur(Sommet ptA, Sommet ptB)
    {
        changerValeur(ptA, ptB);
    }
    
    public Sommet debut { get; set; }
    public Sommet fin { get; set; }
    /// <summary>
    /// taille is set only by changerValeur, so assigning debut or fin directly leaves it stale.
    /// </summary>
    public double taille { get; set; }
    
    // proj de AB sur l axe des x
    public double getX()
    {
        return fin.x - debut.x;
    }
    
    // proj de AB sur l axe des y
    public double getY()
    {
        return fin.y - debut.y;
    }
    
    // Calculer la taille du vecteur
    public void calculerTaille()
    {
        double x2 = getX() * getX();
        double y2 = getY() * getY();
        taille = Math.Sqrt(x2 + y2);
    }
    
    // Changer les valeurs A et B d'un vecteur 
    public void changerValeur(Sommet ptA, Sommet ptB)
    {
        debut = ptA;
        fin = ptB;
        calculerTaille();
    }
    
    public Vecteur getInstance() {
        return new Vecteur(debut, fin);
    }
    
    // Vecteur de même direction, de taille 1, partant de l'origine
    public Vecteur getNormalise()
    {
        Sommet vide = new Sommet(0,0);
        // Dividing by taille gives NaN when the vector has zero length.
        Sommet pointx = new Sommet(getX() / taille, getY() / taille);
        
        return new Vecteur(vide, pointx); 
    }
    
    // Renvoi la rotation de l'angle par rapport a l horizontal
  	public double getAngle()
    {
        // On cherche à savoir l'angle entre ce vecteur par rapport à l'horizontal (vecteur horizontal devant nous)
        Vecteur normal = getNormalise();
        // Acos returns a value only between 0 and π, so the sign is lost; for example (0,1) and
        // (0,-1) both give π/2.
        return Math.Acos(normal.fin.x);
    }

    // Effectue le produit scalaire entre this et autre
    public double produitScalaire(Vecteur autre)
    {
        Vecteur autreNormalise = autre.getNormalise();
        Vecteur dif = new Vecteur(fin, autreNormalise.fin);
        
        // For unit vectors, |a-b|² = 2 - 2a·b, so this equals the dot product. This holds only
        // when this vector starts at the origin with length 1; for example (1,0) and (0,1) give a
        // distance² of 2 and a result of 0.
        return (2.0 - (dif.taille*dif.taille))/2.0;
    }
    
    // Ajouter le vecteur à ce vecteur (sert dans le calcul de moyenne)
    public Vecteur add(Vecteur vecteur)
    {
        // The other vector's components are added to this end point while debut stays the same, so
        // summing normalised vectors from the origin builds a running total.
        double x = vecteur.getX() + fin.x;
        double y = vecteur.getY() + fin.y;
        return new Vecteur(debut, new Sommet(x,y));
    }
    
    public override string ToString()
    {
        return string.Format("[Vecteur: debut={0}, fin={1}, taille={2}]", debut, fin, taille);
    }
    
    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;
        
        Vecteur other = obj as Vecteur;
        if (other == null)
            return false;
        
        return this.debut.Equals(other.debut) && this.fin.Equals(other.fin);
    }
    
    public bool Equals(Vecteur vect) 
    {
        if (vect == null)
            return false;
        
        return this.debut.Equals(vect.debut) && this.fin.Equals(vect.fin);
    }
    
    public override int GetHashCode() 
    {
        int hash = 31;
        int result = 1;
        
        result = hash * result + ((debut == null) ? 0 : debut.GetHashCode());
        result = hash * result + ((fin == null) ? 0 : fin.GetHashCode());
        long aux = BitConverter.DoubleToInt64Bits(taille);
        // The taille bits are folded into the hash while Equals ignores taille. Equal vectors
        // still get equal hashes because taille comes from debut and fin.
        result = hash * result + (int)(aux ^ (aux >> 32));
        
        return result;
    }

}
