/*
 * Shows on screen which shapes a Tracking instance recognizes among the current touches. Start
 * builds the Tracking from a screen resolution string; every later frame Update calls UpdateTouch
 * on it, then reads its formeTrouvees and horsForme lists. Ten fixed Text labels act as slots.
 * Each frame all slots are cleared, each found shape fills one slot in list order, and the
 * unmatched points, if any, fill the next free slot. OnQuit leaves for the menu scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DetectionTracking : MonoBehaviour
{
    /// <summary>
    /// Assigned once in Start; stays null until then, which Update checks for.
    /// </summary>
    Tracking suivi;
    /** Label pour affichage de la forme : "numéro" + "pieux"*/
    public Text label1, label2, label3, label4, label5, label6, label7, label8, label9, label10;

    /** Boutton Quit */
    public Button quit;

    /** Tous les libelles sont effacés */
    private void effacerEtiquette()
    {
        label1.text = String.Empty;
        label2.text = String.Empty;
        label3.text = String.Empty;
        label4.text = String.Empty;
        label5.text = String.Empty;
        label6.text = String.Empty;
        label7.text = String.Empty;
        label8.text = String.Empty;
        label9.text = String.Empty;
        label10.text = String.Empty;
    }

    // Start is called before the first frame update
    void Start()
    {
        // Positionner le bouton quit
        quit.transform.position = new Vector3(Screen.width-150, Screen.height - 30, 0);

        // Same "WxH" form that DectectionTouch.ecrire writes into the resolution field, e.g. a
        // 1280 by 720 screen gives "1280x720".
        string resolution = Screen.width + "x" + Screen.height;
        if (Application.isEditor)
        {
            // On privilegie une valeur par defaut en mode editeur
            resolution = "1920x1080";
        }
        // Construction pour lecture des formes
        suivi = new Tracking(resolution);
    }

    // Update is called once per frame
    void Update()
    {
        // Skips the frame when suivi has not been assigned, so nothing below dereferences a null
        // Tracking.
        if (suivi == null)
        {
            return;
        }
        suivi.UpdateTouch();
        // Clearing every slot before refilling it makes a label disappear once its shape is gone.
        // Without it, a label left over from an earlier frame would keep its old text and
        // position.
        effacerEtiquette();
        if (suivi.formeTrouvees.Count > 0)
        {
            afficherLibelle(suivi.formeTrouvees);
        }
        if (suivi.horsForme.Count >0)
        {
            // The number of found shapes is passed as the slot index, so the unknown label takes
            // the first slot after them. For example, with 2 shapes in label1 and label2, the
            // unmatched points go to label3. With 10 or more shapes no case matches and they get
            // no label.
            afficherInconnue(suivi.horsForme, suivi.formeTrouvees.Count);
        }
    }

    /**
     * Affiche la valeur de la forme pour des sommets non identifies 
     */
    private void afficherInconnue( List<Sommet> sommets, int num)
    {
        // The label is placed at the centre computed over all the unmatched points, so a single
        // label stands for every leftover touch together.
        Sommet centre = SommetsUtil.getCentre(sommets);
        string valeur = "inc " + sommets.Count + "pts";
        switch (num)
        {
            case 0:
                label1.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label1.text = valeur;
                break;
            case 1:
                label2.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label2.text = valeur;
                break;
            case 2:
                label3.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label3.text = valeur;
                break;
            case 3:
                label4.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label4.text = valeur;
                break;
            case 4:
                label5.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label5.text = valeur;
                break;
            case 5:
                label6.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label6.text = valeur;
                break;
            case 6:
                label7.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label7.text = valeur;
                break;
            case 7:
                label8.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label8.text = valeur;
                break;
            case 8:
                label9.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label9.text = valeur;
                break;
            case 9:
                label10.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                label10.text = valeur;
                break;


        }
    }

    /** Affichage de chaque forme detectee */
    private void afficherLibelle( List<Forme> forme )
    {
        for (int i=0; i<forme.Count; i++)
        {
            List<Sommet> pieds = forme[i].lesSommets;
            // Calcul le centre des pieds
            Sommet centre = SommetsUtil.getCentre(pieds);
            // Text holds the object number, the number of feet and the rotation, e.g. "Obj 3 pt:4
            // " followed by the rotation value.
            string valeur = "Obj "+forme[i].numeroObjet+ " pt:"+pieds.Count+" "+forme[i].rotation;
            
            // Slot i gets shape i. Shapes from index 10 onward match no case and are not shown.
            switch (i)
            {
                case 0:
                    label1.transform.position = new Vector3((float)centre.x , (float)centre.y , 0);
                    label1.text = valeur;
                    break;
                case 1:
                    label2.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label2.text = valeur;
                    break;
                case 2:
                    label3.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label3.text = valeur;
                    break;
                case 3:
                    label4.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label4.text = valeur;
                    break;
                case 4:
                    label5.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label5.text = valeur;
                    break;
                case 5:
                    label6.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label6.text = valeur;
                    break;
                case 6:
                    label7.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label7.text = valeur;
                    break;
                case 7:
                    label8.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label8.text = valeur;
                    break;
                case 8:
                    label9.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label9.text = valeur;
                    break;
                case 9:
                    label10.transform.position = new Vector3((float)centre.x, (float)centre.y, 0);
                    label10.text = valeur;
                    break;
            }


        }

    }
    /** Quitter la capture des formes */
    public void OnQuit()
    {

        // Single mode unloads the current scene, so this component and its Tracking are dropped
        // along with it.
        SceneManager.LoadScene("menu", LoadSceneMode.Single);

    }
}
