using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;
using System.Globalization;
using UnityEngine.SceneManagement;
using JSONObjectLibrary;

/**
 * Classe chargée de lire les formes posées sur l’écran envoyé
 * par le client et d’enregistrer le fichier json.
 */
public class DectectionTouch : MonoBehaviour
{
    /// <summary>
    /// Per-finger record kept across frames during one capture, indexed by the touch's position in
    /// Input.touches rather than by fingerId, so it assumes the touch order stays stable while the
    /// piece rests.
    /// </summary>
    private class MesTouches
    {
        public int id;
        public float x;
        public float y; 
        public int nbPresence;
        public float delta = 0;
        /** Cumul des micro-deplacements */
        public float sommeDelta;

        /// <summary>
        /// A new record starts with one sighting and no movement, so the first frame adds nothing
        /// to sommeDelta but still counts in nbPresence.
        /// </summary>
        public MesTouches( Touch t) {
            id = t.fingerId;
            x = t.position.x;
            y = t.position.y;
            nbPresence = 1;
            delta = 0;
            sommeDelta = 0;
        }

        /**
         * Calcul du deplacement important.
         */
        public void comparer(Touch t) {
            // Uses the larger of the two axis offsets, not the distance: a jump of 10 px in x and
            // 2 px in y counts as 10, so a slide along one axis counts in full.
            float dX, dY, dMax;
            dX = Math.Abs(t.position.x - x);
            dY = Math.Abs(t.position.y - y);
            dMax = dY;
            if( dMax < dX) {
                dMax = dX;
            }
            // delta keeps the largest single-frame offset seen; calculerPrecision reads only
            // sommeDelta and nbPresence.
            if( dMax >  delta) {
                delta = dMax;
            }
            // Halving toward the new sample weights recent frames most: from x=100 with samples
            // 104 then 104, x becomes 102 then 103, not an arithmetic mean.
            x = (x + t.position.x) / 2;
            y = (y + t.position.y) / 2;
            sommeDelta += dMax;
            nbPresence++;
        }
    }
    /// <summary>
    /// Distance in pixels kept between the screen edges and the corner spots; added to rayonPiece
    /// it places the corner targets 130 px in from each edge.
    /// </summary>
    private const int MARGE = 80;
    /// <summary>
    /// Percentage of the first vector's length allowed as average drift; with a 200 px vector,
    /// drift must stay under 40 px for the capture to be kept.
    /// </summary>
    private int SEUIL = 20;
    /** Liste déroulante pour l’identifiant de l’objet. */
    public Dropdown choixObjet;
    /** Existe un champ pour le numéro de l’objet capturé. */
    private int numeroObjet = 1;
    /** Nombre des pieds de la forme de reférence */
    private int nombrePied;
    /** Hauteur de l’ecran */
    private float hauteur;
    /** Largeur de l’ecran */
    private float largeur;
    /** Tableau de positions X à capter */
    private float[] positionsX;
    /** Tableau de positions Y à capter */
    private float[] positionsY;
    /** Rayon de la Forme à poser */
    private static float rayonPiece = 50;
    /** Zone de dessin des formes retrouvées */
    public RawImage image;
    /** Zone d’affichage de la consigne */
    public Text informations;
    /** Zone de saisie pour la valeur du point central */
    public Text centre;
    /** Zone de saisie pour la valeur du point à droite */
    public Text centreDroit;
    /** Zone de saisie pour la valeur du point à gauche */
    public Text centreGauche;
    /** Zone de saisie pour la valeur du point à Haut/ Droit  */
    public Text hautDroit;
    /** Zone de saisie pour la valeur du point à Haut/Gauche  */
    public Text hautGauche;
    /** Zone de saisie pour la valeur du point à Bas/Droit  */
    public Text basDroit;
    /** Zone de saisie pour la valeur du point à Bas/Gauche */
    public Text basGauche;
    /** Couleurs pour mettre en avant la zone de saisie active */
    private Color ACTIF = new Color(0.63f, 0.63f, 0.63f);
    /** Couleurs pour effacer les zone de saisie inactive */
    private Color INACTIF = new Color(0.19f, 0.19f, 0.15f);
    /** 
     * Valeur entière pour connaitre la capture en cours :
     * 0 = point central, 1 à 6 points en périphérie
     */
    private int numeroCapture = -1;
    
    /** Numéro de l’étape courante, etat initial */
    private int ETAT;
    /** Nombre de relevé de seconde */
    private int nbReleve;
    /** Tableau d’identification des pieds pour le suivi dans le temps */
    private MesTouches[] ancien;
    /** Forme à ajouter à la base */
    private Forme forme;
    /** Position calculée de la forme (non normée) */
    private List<Sommet> nuage;
    /** Mesure de la deviation la plus importante */
    private float precision;
    /** Indique que le traitement est terminé */
    private bool traitementTermine;


    // Start is called before the first frame update
    void Start()
    {
        // Fixer la taille du dessin à l’écran
        image.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
        // Centring the full-screen image on the screen middle makes texture pixel (x, y) line up
        // with touch position (x, y) in traceForme.
        image.transform.position = new Vector3(Screen.width / 2, Screen.height / 2, 0);
        // Initialiser systeme
        restart();
    }

    // Update is called once per frame
    // ensuite pour chaque frame
    void Update()
    {
        // Phase : capture du tracé pour calibration
        if(traitementTermine) {
            // Once the seven captures are done, touches stop being read until restart resets
            // traitementTermine.
            return;
        }
 
        capterForme();

    }

    /// <summary>
    /// Resets the capture session; positionsX/positionsY must be rebuilt here because they depend
    /// on the current screen size.
    /// </summary>
    private void initValeurs()
    {
        // Nuage de points après traitement applicatif
        nuage = new List<Sommet>();
        numeroCapture = -1;
        // Remettre à blanc les libeles
        centreDroit.text = string.Empty;
        centreGauche.text = string.Empty;
        hautDroit.text = string.Empty;
        hautGauche.text = string.Empty;
        basGauche.text = string.Empty;
        basDroit.text = string.Empty;

        informations.color = ACTIF;
        traitementTermine = false;

        numeroCapture = -1;
        precision = 0;
        nombrePied = 0;
        hauteur = Screen.height;
        largeur = Screen.width;
        // Finalement mise en position
        positionsX = new float[] {
            largeur/2, 3*largeur/4, largeur-MARGE- rayonPiece, MARGE+ rayonPiece, largeur/4, MARGE+ rayonPiece,
            largeur-MARGE- rayonPiece
        };
        // Index order matches numeroCapture: 0 centre, 1 right middle, 2 bottom right, 3 bottom
        // left, 4 left middle, 5 top left, 6 top right (y grows upward in touch coordinates).
        positionsY = new float[] {
            hauteur/2, hauteur/2, MARGE+ rayonPiece, MARGE+ rayonPiece, hauteur/2, hauteur-MARGE- rayonPiece,
            hauteur-MARGE- rayonPiece
        };
        // Menu buttons are hidden during capture and only shown again after the last capture is
        // processed.
        activeMenu(false);
    }

    /** Rendre le menu visible */
    private void activeMenu(bool etat)
    {
        // GameObject.Find only finds active objects, so these buttons are hidden by scaling to
        // zero rather than deactivated; deactivating them would make the next lookup return null.
        GameObject enregistrer = GameObject.Find("Enregistrer");
        enregistrer.GetComponent<Button>().enabled = etat;
        GameObject choix = GameObject.Find("ChoixObjet");
        choix.GetComponent<Dropdown>().enabled = etat;
        GameObject ajuster = GameObject.Find("Ajuster");
        ajuster.GetComponent<Button>().enabled = etat;
        GameObject recommencer = GameObject.Find("Recommencer");
        recommencer.GetComponent<Button>().enabled = etat;

        Vector3 zoom = new Vector3(1, 1, 1);
        if( !etat) {
            zoom = new Vector3(0, 0, 0);
        }
        enregistrer.transform.localScale = zoom;
        choix.transform.localScale = zoom;
        ajuster.transform.localScale = zoom;
        recommencer.transform.localScale = zoom;

        placeBouton(etat);
    }

    /**
     * Position des boutons dispatchés en mode paysage
     */
    private void placeBouton(bool affiche)
    {
        // Buttons reuse the z of the centre label so they stay on the same canvas plane.
        float z = centre.transform.position.z;
        // Le bouton Quitter reste toujours
        GameObject quitter = GameObject.Find("Quit");
        if (!affiche)
        {
            quitter.transform.position = new Vector3(largeur / 2, 25, z);
        }
        else
        {
            // Il faut dispatcher
            GameObject enregistrer = GameObject.Find("Enregistrer");
            GameObject recommencer = GameObject.Find("Recommencer");
            // Total row width is the three button widths plus two 30 px gaps; half the remaining
            // screen width is the left margin that centres the row.
            float total = quitter.GetComponent<RectTransform>().rect.width + 30
                + enregistrer.GetComponent<RectTransform>().rect.width + 30
                + recommencer.GetComponent<RectTransform>().rect.width;
            // Positions are set on the transform pivot, so the row is only truly centred if the
            // buttons' pivots sit on their left edge.
            float distance = (Screen.width - total) / 2;

            recommencer.GetComponent<Button>().transform.position = new Vector3(distance, 25, z);
            distance = distance + recommencer.GetComponent<RectTransform>().rect.width + 30;

            enregistrer.GetComponent<Button>().transform.position = new Vector3(distance, 25, z);
            distance = distance + enregistrer.GetComponent<RectTransform>().rect.width + 30;

            quitter.GetComponent<Button>().transform.position = new Vector3(distance, 25, z);

        }
    }

    /** En cas de besoin, chargement de la forme suivant pour calcul des données */
    public void avancer()
    {
        // numeroCapture reaches 7 only after the last spot, so pressing this then starts a fresh
        // session; otherwise it skips to the next spot.
        if (numeroCapture == 7)
        {
            restart();
        }
        else
        {
            releveSuivant(true);
        }
    }

    /** Avant la capture d’une nouvelle forme à mesurer */
    private void initReleve()
    {
        bool premierReleve = numeroCapture == -1;
        // -1 means no capture has run yet, so there is nothing to measure on the first call from
        // restart.
        if (numeroCapture != -1)
        {
            // Un premier relevé a déjà eu lieu
            precision = calculerPrecision();
            // recupererForme must run before the threshold test because the test reads the first
            // vector of forme.
            recupererForme();
            // on vérifie si la dérive est acceptable ?
            if (precision < forme.lesVecteurs[0].taille * SEUIL / 100)
            {
                // Only captures whose drift passes the threshold add their points to the cloud
                // used for recognition.
                renseignerNuage();
            }
            else
            {
                // on revient sur le précédent pour que releveSuivant image l’étape
                numeroCapture--;
            }

        }

        // -2 waits for the screen to be empty before counting, so a piece still resting from the
        // previous spot is not measured again.
        ETAT = -2;
        ancien = new MesTouches[32];
        // 500 stationary frames are recorded per spot; the other counters test against 499, 495
        // and 450 relative to this start value.
        nbReleve = 500;
        // On the very first call there is no earlier capture, so the first target must be
        // displayed here; later calls, a rejected centre capture among them, let capterForme
        // advance.
        if( premierReleve) {
            // Il faut passer à l’acquisition de la 2ème capture
            releveSuivant(true);
        }
    }

    /**
     * Changement d’etape pour le prochain releve.
     * False, toutes les formes ont été testées
     * @param ecrirePrecision indique s’il faut renseigner la valeur donnée
     * pour la précédente étape.
     */
    private bool releveSuivant(bool ecrirePrecision)
    {
        // Remise à blanc des libellés et deplacement
        numeroCapture++;
        // After index 6 there is no target left; finReleve returns false, which ends the session
        // in capterForme.
        if (numeroCapture >= 7)
        {
            // Il n’y a plus de point à capter
            return finReleve();
        }
        float z = centre.transform.position.z;
        informations.text = "Placer la pièce";
        // Each case writes the measured drift under the spot just finished, dims it and highlights
        // the next spot; the order must match positionsX/positionsY.
        switch (numeroCapture)
        {
            case 0:
                // Tout premier point
                centre.text = "ici";
                centre.color = ACTIF;
                informations.transform.position = new Vector3(positionsX[numeroCapture], positionsY[numeroCapture] - 100, z);
                break;
            case 1:
                // Etape suivante
                if (ecrirePrecision)
                {
                    centre.text = string.Empty + precision;
                }
                centre.color = INACTIF;
                centreDroit.color = ACTIF;
                centreDroit.text = "ici";
                informations.transform.position = new Vector3(positionsX[numeroCapture], positionsY[numeroCapture] - 100, z);
                break;
            case 2:
                // Etape suivante
                if (ecrirePrecision)
                {
                    centreDroit.text = string.Empty + precision;
                }
                centreDroit.color = INACTIF;
                basDroit.color = ACTIF;
                basDroit.text = "ici";
                // The ±50 px shift keeps the instruction text away from the screen edge for the
                // corner spots.
                informations.transform.position = new Vector3(positionsX[numeroCapture] - 50, positionsY[numeroCapture] - 100, z);
                break;
            case 3:
                // Etape suivante
                if (ecrirePrecision)
                {
                    basDroit.text = string.Empty + precision;
                }
                basDroit.color = INACTIF;
                basGauche.color = ACTIF;
                basGauche.text = "ici";
                informations.transform.position = new Vector3(positionsX[numeroCapture] + 50, positionsY[numeroCapture] - 100, z);
                break;
            case 4:
                // Etape suivante
                if (ecrirePrecision)
                {
                    basGauche.text = string.Empty + precision;
                }
                basGauche.color = INACTIF;
                centreGauche.color = ACTIF;
                centreGauche.text = "ici";
                informations.transform.position = new Vector3(positionsX[numeroCapture], positionsY[numeroCapture] - 100, z);
                break;
            case 5:
                // Etape suivante
                if (ecrirePrecision)
                {
                    centreGauche.text = string.Empty + precision;
                }
                centreGauche.color = INACTIF;
                hautGauche.color = ACTIF;
                hautGauche.text = "ici";
                informations.transform.position = new Vector3(positionsX[numeroCapture] + 50, positionsY[numeroCapture] - 100, z);
                break;
            case 6:
                // Etape suivante
                if (ecrirePrecision)
                {
                    hautGauche.text = string.Empty + precision;
                }
                hautGauche.color = INACTIF;
                // Etape suivante
                hautDroit.color = ACTIF;
                hautDroit.text = "ici";
                informations.transform.position = new Vector3(positionsX[numeroCapture] - 50, positionsY[numeroCapture] - 100, z);
                break;
        }
        // false means initReleve stepped numeroCapture back, so this same spot is shown again with
        // the rejection message.
        if (!ecrirePrecision)
        {
            informations.text = "Dérive trop importante !! (" + precision +")";
        }
        return true;
    }


    /**
     * Fin de relevé effectuées et placer le texte final au centre
     */
    private bool finReleve()
    {
        // Ending the capture shows the last drift under the top-right label, the only one
        // releveSuivant never fills.
        int x = Screen.width;
        int y = Screen.height;
        float z = centre.transform.position.z;

        informations.transform.position = new Vector3(x / 2 - 50, y / 2 - 100, z);
        hautDroit.text = string.Empty + precision;
        hautDroit.color = INACTIF;
        informations.color = ACTIF;
        return false;
    }


    /** Deplacer tous les labels suivant les dimensions d’écran */
    private void placerLabel()
    {
        float z = centre.transform.position.z;
        centre.transform.position = new Vector3(largeur / 2, hauteur / 2, z);
        // Pied de milieu à droite
        centreDroit.transform.position = new Vector3(3 * largeur / 4, hauteur / 2, z );
        // Pied de milieu à gauche
        centreGauche.transform.position = new Vector3(largeur / 4, hauteur / 2, z);
        // Pied haut/gauche
        hautGauche.transform.position = new Vector3(MARGE+ rayonPiece, hauteur - MARGE- rayonPiece, z);
        // Pied haut/droit
        hautDroit.transform.position = new Vector3(largeur - MARGE- rayonPiece, hauteur - MARGE- rayonPiece, z);
        // Pied bas/gauche
        basGauche.transform.position = new Vector3(MARGE+ rayonPiece, MARGE+ rayonPiece, z);
        // Pied bas/droit
        basDroit.transform.position = new Vector3(largeur - MARGE- rayonPiece, MARGE+ rayonPiece, z);

    }

    /// <summary>
    /// Restarts the 500-frame count for the current spot without changing numeroCapture or the
    /// stored shape.
    /// </summary>
    private void reInitReleve()
    {
        ETAT = -2;
        ancien = new MesTouches[32];
        nbReleve = 500;
    }


    /** Relevé des formes sur l’écran. */
    private void capterForme()
    {

        // Frames are counted only after a moment with no touch at all, so lifting and replacing
        // the piece is required between spots.
        if (ETAT == -2 && Input.touchCount == 0)
        {
            // Attente d’une premiere touche 
            ETAT = -1;
        }
        if (ETAT == -1 && nbReleve > 0)
        {
            
            // On attend qu’une forme soit posée
            bool ok = traitementTouch(Input.touches);
            // On note tous les releves
            if (!ok)
            {
                // Placement outside 150 px of the target cancels the measure and waits for the
                // screen to be empty again.
                reInitReleve();
                // Dans le cas où une forme non prevue s’affiche
                informations.text = "Operation annulée. Reposez la forme sur l'emplacement";
            }
            else if (Input.touchCount == 0 && nbReleve < 450)
            {
                // Dans le cas où l’objet est enlevé durant le relevé des positions
                reInitReleve();
                // Lifting after at least 50 recorded frames cancels; before that an empty frame
                // just leaves the count where it is.
                informations.text = "Operation annulée. Reposez la forme";
            }
            else if (nbReleve < 499)
            {
                // Progress only appears once a frame has actually been counted.
                informations.text = string.Empty + Input.touchCount + " touches " 
                    + " Relevé restants (" + nbReleve + ")";
            }
        }

        if (nbReleve == 0)
        {
            // Saved so that a step back inside initReleve can be detected: equal numbers after
            // initReleve mean the capture was rejected.
            int num = numeroCapture;
            // Le releve est terminé, il faut le calculer
            // et prendre la suite
            initReleve();
            // Fin de toutes les formes
            if (!releveSuivant(num == numeroCapture) && forme != null)
            {
                // La forme la plus petite et la bonne précision
                forme.precision = 4;
                // Recognition runs the best shape against the points of all accepted captures;
                // forme.precision is forced to 4 before this first attempt.
                Reconnaissance reconnaissance = new Reconnaissance();
                reconnaissance.modele = forme;
                reconnaissance.nuage = nuage;
                List<Forme> trouves = reconnaissance.detecter();
                // Arrêt des captures
                informations.text = "forme :" + trouves.Count + " prec ("+forme.precision+")";
                traitementTermine = true;
                activeMenu(true);
                // Nothing is drawn when no shape is found, so the previous texture stays on
                // screen.
                if (trouves.Count > 0)
                {
                    traceForme(trouves);
                }
            }

        }

    }

    /** 
     * On vérifie si le nouveau nuage nous permettra de mieux detecter la forme actuelle 
     * ou d’autres formes.
     */
    private bool ajusterPrecision(List<Forme> formes)
    {
        // On va réonsidérer le nuage
        List<Sommet> autre = new List<Sommet>();
        // Recopier le nuage
        foreach (Sommet point in nuage)
        {
            // A copy is needed because matched points are removed below and nuage must keep them
            // for later runs.
            autre.Add(point);
        }
        // Il faut supprimer tous les points formes trouvées.
        foreach (Forme trouvee in formes)
        {
            List<Sommet> exclus = trouvee.lesSommets;
            for (int i=0; i<exclus.Count; i++)
            {
                // Remove drops only the first equal item; whether a match is by reference depends
                // on Sommet equality.
                autre.Remove(exclus[i]);
            }
        }
        // Le décompte des points non identifiés n’est pas vide
        return autre.Count > 0;

    }

    /** Tracer toutes les formes retrouvées. */
    private void traceForme(List<Forme> trouves)
    {
        // Creer une nouvelle texture
        Texture2D dessin = new Texture2D(Screen.width, Screen.height);
        // On affiche tous les points du nuage
        for (int i = 0; i < nuage.Count; i++)
        {
            // SetPixel uses the texture's bottom-left origin, matching touch coordinates because
            // the image covers the screen.
            dessin.SetPixel((int)nuage[i].x, (int)nuage[i].y, Color.red);
        }
        for (int m = 0; m < trouves.Count; m++)
        {
            List<Vecteur> vects = trouves[m].lesVecteurs;
            for (int i = 0; i < vects.Count; i++)
            {
                Vecteur unVecteur = vects[i];
                // Normaliser le vecteur
                int taille = (int)unVecteur.taille;
                Vecteur unitaire = unVecteur.getNormalise();
                double xTemp = unVecteur.debut.x;
                double yTemp = unVecteur.debut.y;
                // Walks the vector one pixel-length step at a time, truncating to whole pixels; a
                // 100.7 px vector draws 100 points.
                for (int j = 0; j < taille; j++)
                {
                    dessin.SetPixel((int)xTemp, (int)yTemp, Color.black);
                    // pas suivant
                    xTemp += unitaire.getX();
                    yTemp += unitaire.getY();
                }

            }
        }
        // Without Apply the SetPixel changes stay on the CPU copy and never appear on screen.
        dessin.Apply(true);
        Destroy(image.texture);
        image.texture = dessin;
    }


    /**
     * Traitement des touches actives sur l’écran
     * @return false s’il y a changement systeme dans les touches actives
     */
    private bool traitementTouch(Touch[] lesTouches)
    {
        // Only frames where every touch is stationary are recorded; one moving foot skips the
        // frame without cancelling.
        bool ok = true;
        // Compter les touches 
        int nbTouche = 0;
        for (int i = 0; i < lesTouches.Length; i++)
        {
            // On ne garde que celles immobiles
            if (lesTouches[i].phase == TouchPhase.Stationary)
            {
                nbTouche++;
            }
        }

        // The placement check runs once, when exactly five frames have been recorded.
        if (nbReleve == 495)
        {
            // On vérifie le bon emplacement de la forme
            ok = verifierEmplacement(lesTouches);
        }
        // Once a foot count is known from the first capture, frames with a different number of
        // touches are ignored.
        if (ok && nbTouche == lesTouches.Length && nbTouche > 0)
        {
            // On ajoute les données
            // Mais on verifie si cest la même forme
            if (nombrePied != 0 && nbTouche == nombrePied)
            {
                ajouterReleve(lesTouches);
            }
            else if (nombrePied == 0)
            {
                // On a pas encore de formes connues
                ajouterReleve(lesTouches);
            }

        }
        return ok;


    }

    /**
     * Les formes sont verifiées suivant une configuration donnée.
     * Le point le plus significatif doit se trouver dans la zone.
     */
    private bool verifierEmplacement(Touch[] lesTouches)
    {
        // The average of all touches is compared with the target spot; a piece more than 150 px
        // away is rejected.
        float sommeX = 0, sommeY = 0;
        int i;
        for (i = 0; i < lesTouches.Length; i++)
        {
            sommeX += lesTouches[i].position.x;
            sommeY += lesTouches[i].position.y;
        }
        // clacul de la moyenne
        sommeX = sommeX / lesTouches.Length;
        sommeY = sommeY / lesTouches.Length;

        double dist = ((sommeX - positionsX[numeroCapture]) * (sommeX - positionsX[numeroCapture])) + ((sommeY - positionsY[numeroCapture]) * (sommeY - positionsY[numeroCapture]));
        dist = Math.Sqrt(dist);
        return dist < 150;
    }

    /**
     * @param les touches actives actuellement pour chercher la forme
     */
    private void ajouterReleve(Touch[] lesTouches)
    {
        // The counter drops once per accepted frame, not per touch.
        nbReleve--;
        for (int i = 0; i < lesTouches.Length; i++)
        {
            if (lesTouches[i].phase != TouchPhase.Stationary)
            {
                continue;
            }
            // tester si cest pas déjà introduit
            if (ancien[i] == null)
            {
                // Mettre l’objet en mémoire
                ancien[i] = new MesTouches(lesTouches[i]);
            }
            else
            {
                ancien[i].comparer(lesTouches[i]);
            }
        }
    }

    /** @return la plus grosse deviation  */
    private float calculerPrecision()
    {
        // Returns the largest average per-frame offset among the feet; a foot seen in 500 frames
        // with sommeDelta 250 gives 0.5.
        float max = 0;
        for (int i = 0; i < ancien.Length; i++)
        {
            if (ancien[i] != null)
            {
                float moyenne = ancien[i].sommeDelta / ancien[i].nbPresence;
                if (max < moyenne)
                {
                    max = moyenne;
                }
            }

        }
        return max;
    }

    /** Recupération du tableau des pieds moyenne */
    private void recupererForme()
    {
        // Recuperer les releves
        List<Sommet> lesSommets = new List<Sommet>();
        int i;
        // Each foot's smoothed position becomes a vertex, in slot order.
        for (i = 0; i < ancien.Length; i++)
        {
            if (ancien[i] != null)
            {
                lesSommets.Add(new Sommet(ancien[i].x, ancien[i].y));
            }
        }
        // Placer centralement au centre le nuage de sommets
        Sommet centre = SommetsUtil.getCentre(lesSommets);
        // Translating by the vector from the centre to the origin puts the shape's centre at (0,
        // 0).
        lesSommets = SommetsUtil.opTranslation(lesSommets, new Vecteur(centre, new Sommet(0, 0)));
        Forme tmp = new Forme(lesSommets);
        tmp.precision = calculerPrecision();
        
        // Only the capture with the lowest drift is kept as the reference shape.
        if ((forme == null) || (forme.precision > tmp.precision))
        {
            forme = tmp;
        } 
        // Initialiser à la première forme
        if (nombrePied == 0)
        {
            // The foot count is fixed by the first capture and then filters frames in
            // traitementTouch.
            nombrePied = lesSommets.Count;
        }
    }


    /** Mettre tous les touchés actifs dans le nuage */
    private void renseignerNuage()
    {
        // Recuperer les releves
        for (int i = 0; i < ancien.Length; i++)
        {
            if (ancien[i] != null)
            {
                nuage.Add(new Sommet(ancien[i].x, ancien[i].y));
            }
        }
    }


    /** Changement de valeurs dans le menu deroulant */
    public void OnValueChange()
    {
        // Le numero des objects commence à 1
        numeroObjet = choixObjet.value + 1;
    }

    /** Recommencer les captures */
    public void restart()
    {

        // initValeurs must run before initReleve because the target positions and numeroCapture
        // are reset there.
        initValeurs();
        placerLabel();
        initReleve();
        image.texture = new Texture2D(Screen.width, Screen.height);
    }

    /** Ajustement precision forme */
    public void augmenterReconnaissance()
    {
        Reconnaissance reconnaissance = new Reconnaissance();
        reconnaissance.modele = forme;
        reconnaissance.nuage = nuage;

        List<Forme> trouves = reconnaissance.detecter();
        if (ajusterPrecision(trouves))
        {
            // Il faut augmenter la precision
            // Mais considerer qu’il y a un delta de detection
            forme.precision = forme.precision + 0.33;
            reconnaissance = new Reconnaissance();
            reconnaissance.modele = forme;
            reconnaissance.nuage = nuage;
            trouves = reconnaissance.detecter();
            informations.text = "forme :" + trouves.Count + " prec (" + forme.precision + ")";
            traceForme(trouves);
        }
        else
        {
            informations.text = "Precision suffisante.";
        }
    }

    /** Sauvegarde de la forme */
    public void ecrire()
    {
        try
        {
            string json = "{\r\n";
            // Ajouter la resolution
            json += "  \"resolution\":\"" + Screen.width + "x" + Screen.height + "\",\r\n";
            json += "  \"numero\":" + numeroObjet + ",\r\n";
            json += "  \"precision\":" + forme.precision.ToString(CultureInfo.InvariantCulture) + ",\r\n";
            json += "  \"pied\":" + forme.lesSommets.Count + ",\r\n";
            json += "  \"sommets\": [\r\n    {\r\n";
            for (int i=0; i<forme.lesSommets.Count; i++)
            {
                Sommet unPied = forme.lesSommets[i];
                // Numbers are written in the invariant culture, so a comma-decimal locale still
                // writes JSON numbers.
                json += "      \"x\" :"+ unPied.x.ToString(CultureInfo.InvariantCulture) +",\r\n";
                json += "      \"y\" :" + unPied.y.ToString(CultureInfo.InvariantCulture) + "\r\n    }";
                if (i + 1 < forme.lesSommets.Count)
                {
                    json += ",\r\n    {\r\n";
                }
            }
            
            json += "\r\n  ]\r\n}";
            // The file goes to the forme folder under StreamingAssets, named by object number, so
            // saving the same number overwrites.
            string path = Path.Combine(Application.streamingAssetsPath + "/forme", "forme_" + numeroObjet + ".json");
            File.WriteAllText(path, json);
            Action confirmer = () =>
            {
                // Pas d’interaction a faire
            };
            string message = "Enregistrement terminé";
            string valeur = "Le fichier \n" + path + "\n est enregistré.";
            HFTDialog.MessageBox(message, valeur, confirmer);
        }
        catch(Exception e) {
            Debug.Log(e.Message);
            Action confirmer = () =>
            {
                // Pas d’interaction a faire
            };
            string message = "Erreur";
            string valeur = "L'enregistrement est en échec !!";
            HFTDialog.MessageBox(message, valeur, confirmer);
        }
    }


    public void OnClick()
    {

        SceneManager.LoadScene("menu", LoadSceneMode.Single);
       
    }


    public void testJson()
    {
        List<Sommet> lesPieds = new List<Sommet>();
        Sommet premier = new Sommet(0, 0);
        Sommet second = new Sommet(6, 0);
        Sommet troisieme = new Sommet(0, 8);
        lesPieds.Add(premier);
        lesPieds.Add(second);
        lesPieds.Add(troisieme);
        forme = new Forme(lesPieds);
        // Ecrire le fichier
        ecrire();
    }



    public void testLecture()
    {
        // Reads from the forme folder ecrire writes to.
        int numeroObjet = 1;
        // Simple accès en lecture
        string path = Path.Combine(Application.streamingAssetsPath + "/forme", "forme_" + numeroObjet + ".json");
        JSONObject json = new JSONObject(File.ReadAllText(path));
        
        string resolution = json.GetField("resolution").str;
        long numero = json.GetField("numero").i;
        float precision = json.GetField("precision").f;
        Debug.Log("precision "+precision+", numero "+numero+", resolution "+resolution);
        long pied = json.GetField("pied").i;
        Debug.Log("Nb sommet " + pied);
        foreach (JSONObject sommet in json["sommets"].list)
        {
            float x = sommet.GetField("x").f;
            float y = sommet.GetField("y").f;
            Debug.Log("x" + x + ", y=" + y);
        }
    }

    /** Dialogue de test */
    public void testDialog()
    {
        string path = Path.Combine(Application.streamingAssetsPath, "forme_1.json");
        Action confirmer = () =>
        {
            // Pas d’interaction
        };
        string message = "Enregistrement terminé";
        string valeur = "Le fichier \n" + path + "\n est enregistré.";
        HFTDialog.MessageBox(message, valeur, confirmer);
    }


    public void testTracer()
    {
        nuage = new List<Sommet>();
        Sommet premier = new Sommet(100, 100);
        Sommet second = new Sommet(160, 100);
        Sommet troisieme = new Sommet(100, 180);
        nuage.Add(premier);
        nuage.Add(second);
        nuage.Add(troisieme);
        // Il faut une forme
        forme = new Forme(nuage);
        List<Forme> trouve = new List<Forme>();
        trouve.Add(forme);
        // Lancer le context
        traceForme(trouve);
    }

}
