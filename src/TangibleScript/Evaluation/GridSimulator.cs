using System.Collections.Generic;
using System.Linq;
using TangibleScript.Movements;
using TangibleScript.Configuration;
using TangibleScript.Instructions;
using UnityEngine;

namespace TangibleScript.Evaluation
{
    /// <summary>
    /// The grid holds object numbers, with 0 meaning an empty cell. Positions live only in the
    /// grid, and headings are kept in the separate list.
    /// </summary>
    public class GridSimulator
    {
       
        private int[,] grille;
        private List<ObjetTangible> objetTangibles;
        private int largeur;
        private int hauteur;
        
        public GridSimulator(GridConfiguration grid)
        {
            largeur = grid.HorizontalCellCount;
            hauteur = grid.VerticalCellCount;
            
            // On initialise notre liste d'objets et notre grille à vide
            grille = new int[grid.VerticalCellCount, grid.HorizontalCellCount];
            objetTangibles = new List<ObjetTangible>();
            
            // On remplit notre grille et notre liste avec les objets grâce à la configuration
            foreach (KeyValuePair<int, TangibleObjectConfiguration> pair in grid.TangibleObjects)
            {
                int numero = pair.Key;
                TangibleObjectConfiguration config = pair.Value;
                // Cells are indexed [row y, column x].
                grille[config.PositionY, config.PositionX] = numero;
                
                ObjetTangible o = new ObjetTangible(numero, config.Rotation);
                objetTangibles.Add(o);
            }
            
        }

        /// <summary>
        /// methode pour trouver la position de l'objet de numéro declaré dans la grille
        /// </summary>
        /// <param name="objectNumber"></param>
        /// <returns>la position sous forme de Vecteur (x,y)</returns>
        public Vector2 getPosition(int objectNumber)
        {
            // Scans row by row from (0,0) and returns the first matching cell, or (-1,-1) if the
            // number is absent.
            int i = 0;
            int j = 0;
            while ((j < hauteur) && grille[j, i] != objectNumber)
            {
                i++;
                if (i >= largeur)
                {
                    i = 0;
                    j++;
                }
            }
            if (j < hauteur)
            {
                return new Vector2(i,j);
            } 
            else
            {
                return new Vector2(-1,-1);
            }
        }
        // Methode : renvoie numéro de la case devant l'objet spécifié par son numero || -1 si c'est un mur || 0 si aucun objet
        public int caseDevant(int number)
        {
            Vector2 vector = getPosition(number);
                
            int dir = getObjetAt(vector).angle;

            Vector2 avancee = calculDevant(vector, dir);

            int case_x = (int)avancee.x;                                                // On récupère case devant sous forme de coordonée en x et y
            int case_y = (int)avancee.y;
            

            // Returns -1 when the cell in front lies outside the grid, otherwise the cell content,
            // where 0 means empty.
            if (case_y <0 || case_x < 0 || case_x >= largeur || case_y >= hauteur)                   // Si l'avancée se fait en dehors de la grille  
            {
                return -1;
            }
            return grille[case_y, case_x];                                              // Retourner le numéro de l'objet dans la case
            
        
        }
        
        /// <summary>
        /// Methode : renvoie un objet tangible à une case spécifiée || null si la case n'a pas d'objet
        /// </summary>
        /// <param name="vector">la case sur la grille (x,y)</param>
        /// <returns>l'objet tangible à la case ou null</returns>
        public ObjetTangible getObjetAt(Vector2 vector)
        {
            int case_x = (int)vector.x;
            int case_y = (int)vector.y;
            if (grille[case_y, case_x] == 0)
            {
                return null;
            }
            else
            {
                return getObjet(grille[case_y, case_x]);
            }
        }
        
        /// <summary>
        /// Methode : renvoie l'objet tangible correspondant au numero qu'on a défini, null si pas trouvé dans la liste
        /// </summary>
        /// <param name="number">numéro de l'objet tangible</param>
        /// <returns>l'objet tangible de ce numéro passé en argument, ou null</returns>
        public ObjetTangible getObjet(int number)
        {
            int i = 0;
            while ((i < objetTangibles.Count) && (objetTangibles[i].numero != number))
            {
                i++;
            }
            if (i < objetTangibles.Count)
            {
                return objetTangibles[i];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Methode qui renvoie le vecteur après avoir avance dans la direction dir
        /// </summary>
        /// <param name="vecteur">vecteur de départ</param>
        /// <param name="dir">direction où l'on avance le vecteur</param>
        /// <returns>un nouveau vecteur équivalent à l'ancien plus l'avancée dans la direction</returns>
        public Vector2 calculDevant(Vector2 vecteur, int dir)
        {
            float x = vecteur.x;
            float y = vecteur.y;

            // There are eight headings: 0 is +x and 90 is +y. For example, (2,3) at 135 gives
            // (1,4). Any other value returns the vector unchanged.
            switch(dir) {
                case 0:          
                    x++;
                    break;
                
                case 45:
                    x++;
                    y++;
                    break;

                case 90:
                    y++;
                    break;

                case 135:
                    x--;
                    y++;
                    break;

                case 180:
                    x--;
                    break;

                case 225:
                    x--;
                    y--;
                    break;

                case 270:
                    y--;
                    break;

                case 315:
                    x++;
                    y--;
                    break;

                default:
                    break;
            
            }
            return new Vector2(x,y);
        }
        /// <summary>
        /// Methode qui permet de tourner sur soi meme un objet tangible mis en paramètre
        /// </summary>
        /// <param name="number">numero de l'objet tangible concerné</param>
        /// <param name="mvt">mouvement tourner dont il faut réaliser</param>
        /// <param name="degrees">à combien de degré on doit tourner</param> 
        public void SimulateTurn(int number, Movement mvt, int degrees)
        {
            // Turns in 45° steps, so 90° makes two steps. Turning right once from 0 gives
            // (0+315)%360 = 315.
            int iter = degrees / 45;
            ObjetTangible objet = getObjet(number);
            for (int i = 0; i < iter; i++)
            {
                if (mvt ==Movement.TurnRight)
                {
                    objet.angle = (objet.angle + 315 ) % 360; // vaut -45° modulo 360
                }
                if (mvt == Movement.TurnLeft)
                {
                    objet.angle = (objet.angle + 45 ) % 360;
                }
            }
        }


        /// <summary>
        /// Methode qui permet de activer le mouvement avancer/reculer sur l'objet tangible
        /// </summary>
        /// <param name="instruction">Instruction du mouvement désiré</param>
        public void Simulate(TangibleInstruction instruction)
        {
            int number = instruction.ObjectNumber;
            ObjetTangible objetTangible = getObjet(number);
            MovementGroup movGroup = instruction.MovementGroup;
            Movement dir = movGroup.Movement;
            int iter =movGroup.MovementCount;
            // A count of 0 still moves one step.
            if (iter == 0)
            {
                iter = 1;
            }
            
            for (int i = 0; i < iter; i++)
            {
                int angle = objetTangible.angle;
                
                // The position is rescanned on every step because the grid is the only record of
                // where objects are.
                Vector2 startPos = getPosition(number);
                int xinit = (int) startPos.x;
                int yinit = (int) startPos.y;
                
                if (dir == Movement.MoveBackward)
                {
                    // Moving backward uses the opposite heading, so 45 becomes 225.
                    angle = (objetTangible.angle + 180 ) % 360;
                }
                
                Vector2 endPos = calculDevant(startPos, angle);
                
                int xfinal = (int) endPos.x;
                int yfinal = (int) endPos.y;
                
                // A step that would leave the grid or enter another object's cell keeps the object
                // in place, and any remaining steps are still attempted.
                if (yfinal < hauteur && xfinal < largeur && yfinal>-1 && xfinal>-1 && grille[yfinal, xfinal] == 0)
                {
                    // The old cell is cleared before the new one is written, so a step that ends
                    // on the same cell keeps the object.
                    grille[yinit, xinit] = 0;
                    grille[yfinal, xfinal] = number;
                }
                else{
                    Debug.Log("Erreur obj num" + number + " y" + yinit + ", x" + xinit + " arrive y" + yfinal + " x" + xfinal + " angle:" + angle);

                }
                
            }

        }
    
            
    }
}
