using UnityEngine;
/// <summary>
/// This is one slot per finger id. x and y hold -1 when unused, and numeroSommet is -2 for free, -3
/// for lifted, or otherwise the vertex index in formeAssocie.
/// </summary>
public class SuiviTouche
  {
        
        //Sommets (x,y) suivi par la façon des doigts
        public float x{ get; set;} // -1 si inutile pour constituer une forme
        public float y{ get; set;}
        public bool traite;
        public Forme formeAssocie{ get; set;} // Forme associée
        public int numeroSommet { get; set; } // Numero du sommet dans la forme ou de l'index utilisé
        
        public SuiviTouche()
        {
            x = -1;
            y = -1;
            numeroSommet = -2; // Numero du sommet
        }

	/** Mettre à jour les coordonnées du suivit  */
	public Forme nouvelleValeur(Touch touche)
	{
		Forme supprimer = null;
		
	    // Maj des coordonnées suivant la source de suivit
	    x = touche.position.x;
	    y = touche.position.y;
	    
	    // Si le doigt est levé, le sommet et sa forme associée sont détruits
	    if (touche.phase == TouchPhase.Canceled || touche.phase == TouchPhase.Ended)
	    {
	    	// The shape is returned before detruite clears it, so the caller can still remove the
	    	// shape from its list.
	    	supprimer = formeAssocie;
	    	detruite();
	    }
	    else if (numeroSommet == -3)
	    {
	    	// A new touch on a slot whose finger was lifted becomes free again (-2) and can join a
	    	// new shape.
	    	numeroSommet = -2;
	    }
	    
	    // Suivre la forme, (déplacement)
	    if (formeAssocie != null && touche.phase != TouchPhase.Stationary)
	    {
	    	// The shape's vertex is changed in place, so the found shape follows the finger
	    	// without a new search.
	    	reporterEmplacement();
	    }
	
	    return supprimer;
	}
        
        /** Quand le sommet donnée est associé à une forme détruite on met le numero du sommet à -3 */
        public void detruite()
        {
            formeAssocie = null;
            numeroSommet = -3;
            x = -1;
            y = -1;
        }
        
        /** Maj les coordonnées du sommet dans la forme associée */
        private void reporterEmplacement()
        {
            System.Collections.Generic.List<Sommet> inner = formeAssocie.lesSommets;
            inner[numeroSommet].x = x;
            inner[numeroSommet].y = y;
        }
}
