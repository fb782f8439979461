/*
 * Drives the level-selection buttons and the two popups of the level screen, reading level
 * progress from the linked interpreter script. Start unlocks every button in free navigation, and
 * miseAJourAffichageLevelBtns colors solved levels and enlarges the current one. OnClick logs a
 * trace event, resizes the buttons, may show a lesson popup through miseAJourNiveau, and then asks
 * the interpreter to load the level. The victory popup appears once per reset of
 * victoirePopupWindowJamaisMontre, which scoreAmeliore sets back to true so that a better score
 * reopens it. The button loops assume levelBtns holds at least NBNIVEAUX entries.
 */
using EnumTypes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Components are fetched with GetComponent at each use, so the assigned objects must carry the
/// expected Text, RawImage, Button, RectTransform and Image components.
/// </summary>
public class LevelSelectorScript : MonoBehaviour
{

	/// <summary>
	/// The title and text objects need a Text component and the image object needs a RawImage,
	/// because showPopupInstructionWindow writes into them directly.
	/// </summary>
	public GameObject popupInstructionWindow;
	public GameObject popupInstructionTitle;
	public GameObject popupInstructionText;
	public GameObject popupInstructionImage;
	public GameObject victoirePopupWindow;
	public GameObject victoirePopupWindowText;
	/// <summary>
	/// Indexed by level number starting at 0, so levelBtns[i] is the button for level i; each needs
	/// Button, RectTransform and Image components.
	/// </summary>
	public GameObject[] levelBtns;
	public InterpreterScript interpreterScript;

	//scorePerfectionniste : score <= 0 erreur
	//scoreExcellent : score <= 14 erreurs
	//scoreCorrect : score <= 39 erreurs
	public int[] seuilErreur = new int[3]{0,14,39};
	/// <summary>
	/// Gates showPopupVictoire so that repeated calls show the window only once, until
	/// scoreAmeliore sets the flag back to true.
	/// </summary>
	private bool victoirePopupWindowJamaisMontre = true;

	void Start ()
	{
		// Outside free navigation no button is unlocked here; buttons become interactable one by
		// one through enlargeSelectedLevelBtn and colorVictoryLevelBtn.
		if(GameModeManager.CurrentNavigationType.Equals(NavigationType.Libre))
		{
			//Débloque l'accès à tous les niveaux si le mode libre
			for (int i = 0; i < interpreterScript.NBNIVEAUX; i++)
			{
				// Indexes levelBtns up to NBNIVEAUX - 1, so a shorter array throws here.
				levelBtns[i].GetComponent<Button>().interactable = true;
			}
		}
	
	}

	/// <summary>
	/// Colorie les level boutons des niveaux terminés avec succès
	/// </summary>
	public void miseAJourAffichageLevelBtns()
	{
		for (int i = 0; i < interpreterScript.NBNIVEAUX; i++)
		{
			// A flag of 1 marks a solved level. Any other value leaves that button's color
			// unchanged.
			if (interpreterScript.getReussiteParNiveau() [i] == 1) {
				colorVictoryLevelBtn(i);
			}
		}
		// Runs after the coloring loop, so the current level ends up enlarged whether or not it is
		// solved.
		enlargeSelectedLevelBtn (interpreterScript.getNiveauCourant());
	}

	/// <summary>
	/// Fires when a level button is clicked. Loads next level and updates score and image of level button.
	/// </summary>
	/// <param name="levelNumber">Level number.</param>
	public void OnClick (int levelNumber)
	{
		// The trace event is written before the level changes, so it records the click even if
		// loading fails.
		Trace.ajouterEvt("Fin niveau Arret", "Clic selecteur niveau "+ levelNumber);
		// Updates the buttons and may show the lesson popup before the interpreter loads the
		// level.
		miseAJourNiveau (  levelNumber);
		interpreterScript.chargerNiveau (levelNumber);
	
	}

	/// <summary>
	/// Agrandi le LevelBtn du niveau en parametre. Si son niveau n'est pas reussi, montre son titre et description
	/// </summary>
	/// <param name="levelNumber">Level number.</param>
	public void miseAJourNiveau(int levelNumber)
	{
		enlargeSelectedLevelBtn(levelNumber);
		// Only unsolved levels (flag 0) can show a lesson popup, so a level that has already been
		// solved opens without one.
		if(interpreterScript.getReussiteParNiveau()[levelNumber] == 0){

			// Example: clicking unsolved level 9 in StepByStep mode shows the "boucleFor" lesson.
			// Level 1, or any level in another game mode, shows nothing.
			if(GameModeManager.CurrentGameMode.Equals(GameMode.StepByStep) || GameModeManager.CurrentGameMode.Equals(GameMode.Permissif))
			{
				if (levelNumber == 0)
				{
					showPopupInstructionWindow("bienvenue");
				}

				if (levelNumber == 2)
				{
					showPopupInstructionWindow("angles");
				}

				if (levelNumber == 3)
				{
					showPopupInstructionWindow("multipleObjets");
				}

				if (levelNumber == 9)
				{
					showPopupInstructionWindow("boucleFor");
				}

				if (levelNumber == 12)
				{
					showPopupInstructionWindow("variablesConditions");
				}

				if (levelNumber == 14)
				{
					showPopupInstructionWindow("conditionsSiSinon");
				}

				if (levelNumber == 18)
				{
					showPopupInstructionWindow("boucleTantQue");
				}
			}

		}
	}

	/// <summary>
	/// Agrandie le bouton du niveau en paramètre
	/// </summary>
	/// <param name="levelNumber">Level number.</param>
	public void enlargeSelectedLevelBtn(int levelNumber)
	{
		for (int i = 0; i < interpreterScript.NBNIVEAUX; i++)
			{
				// Every button is reset to 30x30 first, so at most one button (the selected one,
				// at 40x40) is enlarged at a time.
				levelBtns[i].GetComponent<RectTransform>().sizeDelta = new Vector2(30, 30);
			}
		// A number at or past NBNIVEAUX leaves every button at normal size.
		if(levelNumber < interpreterScript.NBNIVEAUX)
		{
			levelBtns[levelNumber].GetComponent<RectTransform>().sizeDelta = new Vector2(40, 40);//agrandi le level bouton courant
			// Selecting a level also unlocks its button, which is how levels become reachable
			// outside free navigation.
			levelBtns[levelNumber].GetComponent<Button>().interactable = true;
		}
	}

	/// <summary>
	/// Colorie le LevelBouton du niveau passé en parametre.
	/// </summary>
	/// <param name="levelNumber">Level number.</param>
	public void colorVictoryLevelBtn(int levelNumber)
	{
		// Reads the stored key "nbErreurParNiveau" plus the level, for example
		// "nbErreurParNiveau3". A missing key counts as 0 errors and gives SucceedLineColor. A
		// positive count gives the fixed RGB color on the next line.
		if(PlayerPrefs.GetInt ("nbErreurParNiveau"+levelNumber,0)>0)
			levelBtns[levelNumber].GetComponent<Image>().color = new Color(254f / 255f, 215f / 255f, 102f / 255f);
		else
			levelBtns[levelNumber].GetComponent<Image>().color = interpreterScript.SucceedLineColor;
		
		// Coloring a solved level also unlocks its button.
		levelBtns[levelNumber].GetComponent<Button>().interactable = true;
	}

	/// <summary>
	/// Shows the pop up instruction window with content corresponding to the given operation, and shows it on the screen.
	/// </summary>
	/// <param name="operation">Operation.</param>
	public void showPopupInstructionWindow(string operation)
	{
			// Keys are compared as exact strings. A key that matches no branch leaves the title,
			// text and image from the previous call, and the window still opens.
			if(operation == "bienvenue")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Bienvenue sur Turtle Table !";
				popupInstructionText.GetComponent<Text>().text = "Un programme est un ensemble d'instructions que ton ordinateur suit.\n"+
					"Le but de <b>TurtleTable</b> est d’effectuer les instructions, sur la gauche de l’écran, en déplaçant l’objet sur la grille, exactement comme le ferait un ordinateur. \n\n" +
					"Pour le moment les instructions sont simples : \n" +
					"•\t<i>déplacer obj_1 vers l'avant ou l'arrière</i> \n" +
					"•\t<i>tourner obj_1 vers la gauche ou la droite</i> (s'il n'y a pas de précision, il faut tourner l'object de 90°, c'est à dire d'un quart de tour)\n\n" +
					"Si tu joues sur une <b>table interactive</b>, pose un objet tangible sur le numéro 1 dans la grille et déplace-le. \n"+
					"Si tu joues sur un <b>ordinateur</b>, clique sur le numéro 1 dans la grille et déplace-le avec les flèches de ton clavier. \n";
				
				
				// Resources.Load looks the path up under a Resources folder and returns null when
				// nothing is found there, which would leave the RawImage without a texture.
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/introPopup", typeof(Texture));

			}
			if(operation == "angles")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Instruction avec des Angles";
				popupInstructionText.GetComponent<Text>().text = 
					"Pour faire des figures plus compliquées, les pièces peuvent maintenant tourner de 45°, 90°, 135°, 180°, 225°, 270° et même 315°.  \n\n" +
					"De plus l’instruction <i><b>déplacer obj_1 vers l'avant</b></i>, sans précision du nombre de case, signifie qu’il faut se déplacer d’1 case. \n\n" +
					"A toi de jouer !\n";
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/anglesPopup", typeof(Texture));
			}
			if(operation == "multipleObjets")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Utilisation de plusieurs objets";
				popupInstructionText.GetComponent<Text>().text = 
					"Nous allons maintenant utiliser <b>plusieurs objets</b> sur la grille. \n\t\n"+
					"Si tu es sur une table interactive, utilises bien l’objet qui porte le même numéro que sur la grille. "+
					"Cette correspondance entre les objets réels et les objets virtuels est défini au tout début du code.  \n\n"+
					"Suis bien les instructions sur la gauche pour bouger les objets dans le bon ordre. \n";
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/multipleObjetsPopup", typeof(Texture));
			}
			if(operation == "boucleFor")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Boucle Pour";
				popupInstructionText.GetComponent<Text>().text = 
					"En utilisant <b>une boucle</b>, tu peux dire à un ordinateur de répéter chaque série d'actions une ou plusieurs fois, jusqu'à des milliers ou même des milliards de fois.\n\n"+
					"Au lieu d'utiliser 5 instructions <i><b>déplacer obj_1 vers l'avant</b></i>, nous pouvons tout simplement utiliser boucle <i><b> pour i allant de 1 à 5 : déplacer obj_1 vers l'avant</b></i>.\n\n"+
					"On peut aussi mettre plusieurs instructions à l'intérieur d’une boucle.\n";
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/boucleForPopup", typeof(Texture));
			}
			if(operation == "boucleTantQue")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Boucle Tant Que";
				popupInstructionText.GetComponent<Text>().text = 
					"Et comment faire si on ne sait pas combien de fois on veut répéter une action à l’avance ? \n"+
					"On peut utiliser une <i><b>boucle tant que</b></i> avec une condition. \n"+
					"Par exemple, la condition <i><b> devant objet numéro 1 == 0</b></i> est vraie si la case devant l’objet 1 est libre. C’est-à-dire que l’objet va sortir de la grille.\n\n"+
					"Si l’instruction <i><b>déplacer obj1 vers l’avant</b></i>  est à l'intérieur d'une boucle <i><b>tant que devant objet numéro1 == 0</b></i>, on doit avancer l’objet 1 <b>tant que la case devant lui est vide</b>. "+
					"Donc il l’arrêtera soit devant une case occupée, soit au bord de la grille.\n\n"+
					"Comme pour la <b>boucle pour</b>, on peut mettre plusieurs intructions à l'intérieur d’une boucle tant que, et ils seront tous répétés.\n";
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/boucleTantQuePopup", typeof(Texture));
			}
			if(operation == "variablesConditions")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Variables et Condition Si";
				popupInstructionText.GetComponent<Text>().text = 
					"On peut utiliser des variables pour stocker des valeurs. "+
					"Par exemple l’instruction <i><b>toto = 2</b></i> créer une variable <i><b>toto</b></i> et lui donne la valeur <b>2</b>. \n\n"+
					"Tu sais déjà utiliser des variables, puisque tu sais exécuter les boucles du type <i><b> pour i allant de 1 à 3</b></i>. "+
					"Ici, c’est la <i><b>variable i qui prend successivement les valeurs 1, 2 puis 3</b></i>, à chaque tour de boucle.\n\n"+
					"Dans les prochains niveaux, tu vas également voir une nouvelle instruction : <i><b>la condition si</b></i>. "+
					"Tu dois faire les instructions dans le <i><b>bloc si </b></i>, seulement si la condition est vrai. " +
					"Par exemple les instructions dans un bloc <i><b> si  toto = =2 </b></i> doivent être faite <b>UNIQUEMENT SI</b> la variable toto est égale à 2.\n";
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/variablesConditionsPopup", typeof(Texture));
			}
			if(operation == "conditionsSiSinon")
			{
				popupInstructionTitle.GetComponent<Text> ().text = "Condition Si Sinon";
				popupInstructionText.GetComponent<Text>().text = 
					"Un bloc <i><b>si sinon</b></i> est une décision entre deux choses. "+
					"Si la condition du  <b>si</b> est vrai, alors on exécute le code dans le <i><b>bloc si</b></i>, sinon, on exécute le code dans le <i><b>bloc sinon</b></i>. "+
					"\n\nDans l’exemple ci-dessous, la variable a est égale à 4 et la variable b est égale à 3 donc <b>la condition a < b est fausse</b>. " +
					"On doit donc exécuter le code <b>dans le bloc sinon</b>.\n";
				popupInstructionImage.GetComponent<RawImage>().texture = (Texture)Resources.Load("Images/conditionsSiSinonPopup", typeof(Texture));
			}
			
			// Runs for every key, after whichever branch set the content.
			popupInstructionWindow.SetActive(true);
	}

	/// <summary>
	/// Hides the pop up instruction window.
	/// </summary>
	public void hidePopupInstructionWindow()
	{
		// Also called by hidePopupVictoire, so closing the victory window closes this one too.
		popupInstructionWindow.SetActive(false);
	}

	/// <summary>
	/// Shows the pop up victoire window.
	/// </summary>
	/// <param name="nbErreurTotale">Nb erreur totale.</param>
	public void showPopupVictoire(int nbErreurTotale)
	{
		// While the flag is false, further calls do nothing, so the message is built and shown
		// only once per reset.
		if(victoirePopupWindowJamaisMontre == true)
		{
			victoirePopupWindowText.GetComponent<Text>().text = "Félicitation, tu a finis tous les niveaux du jeu !";
			victoirePopupWindowText.GetComponent<Text>().text += "\nTu as fais " + nbErreurTotale + " erreurs en tout";
			// The thresholds are checked in ascending order, so seuilErreur must stay sorted.
			// Example with {0,14,39}: 0 errors gives the first message, 10 errors the second, 39
			// errors the third, and 40 errors falls through to the last.
			if(nbErreurTotale<=seuilErreur[0])
			{
				victoirePopupWindowText.GetComponent<Text>().text +=  "\nTu es perfectionniste ! \nC'est excellent mais pense à lacher un peu de leste de temps en temps :). ";
			}
			else if(nbErreurTotale<=seuilErreur[1])
			{
				victoirePopupWindowText.GetComponent<Text>().text +=  "\nTon score est digne des meilleurs developpeurs ! \nEncore un petit effort et tu seras parfait !";
			}
			else if(nbErreurTotale<=seuilErreur[2])
			{
				victoirePopupWindowText.GetComponent<Text>().text +=  "\nTon score est tout a fait correct. \nMais tu peux certainnement l'ameliorer en refaisant certains niveaux";
			}
			else
			{
				victoirePopupWindowText.GetComponent<Text>().text +=  "\nTon score n'est pas très bon mais tout le monde commence par là !\nRefais les niveaux pour l'ameliorer";
			}
			victoirePopupWindow.SetActive(true);
			// Cleared only after the window is shown, so the next call without scoreAmeliore is
			// ignored.
			victoirePopupWindowJamaisMontre = false;
		}
	}

	/// <summary>
	/// Le joueur a reçu un score meilleur que le meilleur précédent...
	/// </summary>
	/// <param name="nbErreurTotale">Nb erreur totale.</param>
	public void scoreAmeliore(int nbErreurTotale)
	{
		// Resetting the flag first makes the following call show the window again with the new
		// total.
		victoirePopupWindowJamaisMontre = true;
		showPopupVictoire(nbErreurTotale);
	}

    /// <summary>
    /// Hides the pop up victoire window.
    /// </summary>
    public void hidePopupVictoire()
	{
		// Both popups are closed together, so the instruction popup cannot stay open behind the
		// victory one.
		hidePopupInstructionWindow();
		victoirePopupWindow.SetActive(false);
	}

	void Update ()
	{
	}
}
