using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Test.
/// </summary>
public class Test : MonoBehaviour {
	
	/// <summary>
	/// Initializes a new instance of the <see cref="Test"/> class.
	/// </summary>
	public Test() {

	}

	/// <summary>
	/// Start this instance.
	/// </summary>
	void Start() {
	
	}

	/// <summary>
	/// Update this instance.
	/// </summary>
	void Update() {
	
	}

	/// <summary>
	/// Raises the quit event
	/// </summary>
	public void OnQuit() {
		Application.Quit();
	}

	
	/// <summary>
	/// Logs how many copies of the model the small cloud holds.
	/// </summary>
	public void LancerTest() {
		UnityEngine.Debug.Log("Ok");
		Forme forme = creerForme();
		Reconnaissance r = new Reconnaissance();
		r.modele = forme;
		r.nuage = creerNuage();
		List<Forme> retour = r.detecter();
		UnityEngine.Debug.Log("Nb de forme trouve = " + retour.Count);
	}

	/// <summary>
	/// Tests the repetition.
	/// </summary>
	public void TestRepetition() {
		//creer la forme
		Forme forme = creerForme();

		//creer un nuage de point parasitaire
		List<Sommet> nuage = new List<Sommet>();
		// Hides three turned and moved copies of the model in the cloud.
		for (int i = 0; i < 3; i++) {
			// The int overload returns whole degrees from 0 to 359, because the maximum is
			// excluded.
			double angleDepart = UnityEngine.Random.Range(0, 360);
			// The int overload excludes the maximum, so offsets range from -1 to 299.
			int deltaX = UnityEngine.Random.Range(-1, 300);
			int deltaY = UnityEngine.Random.Range(-1, 300);
			Sommet s = new Sommet(deltaX, deltaY);
			//on recupere la forme et on passe deux Operation chaine
			//pour changer sa rotation et son point de départ
			List<Sommet> formeEnChamp = getSommets();
			formeEnChamp = SommetsUtil.opRotation(formeEnChamp, angleDepart);
			formeEnChamp = SommetsUtil.opTranslation(formeEnChamp, new Vecteur(new Sommet(0, 0), s));
			//on insertion cette forme dans le champ de perception
			foreach (Sommet sommet in formeEnChamp) {
				nuage.Add(sommet);
			}
		}
		//creation de points pour parasité le nuage
		for (int i = 0; i < 27; i++) {
			int deltaX = UnityEngine.Random.Range(-1, 300);
			int deltaY = UnityEngine.Random.Range(-1, 300);
			Sommet s = new Sommet(deltaX, deltaY);
			nuage.Add(s);
		}
		Reconnaissance r = new Reconnaissance();
		r.modele = forme;
		DateTime debut = DateTime.Now;
		for (int i = 0; i < 1000; i++) {
			// The same list is reused each pass. detecter rebuilds its vectors every call, so
			// every pass does the full work, including the logging, inside the timed span.
			r.nuage = nuage;
			List<Forme> retour = r.detecter();
			UnityEngine.Debug.Log("Nb de forme trouve = " + retour.Count);
		}
		TimeSpan timePassed = DateTime.Now - debut;
		UnityEngine.Debug.Log("temps execution = " + timePassed);
	}

	/// <summary>
	/// Right triangle whose sides, in vector order, are 6, 10 and 8.
	/// </summary>
	List<Sommet> getSommets() {
		List<Sommet> tmp = new List<Sommet>();
		Sommet som1 = new Sommet(0, 0);
		Sommet som2 = new Sommet(6, 0);
		Sommet som3 = new Sommet(0, 8);
		tmp.Add(som1);
		tmp.Add(som2);
		tmp.Add(som3);
		return tmp;
	}

	/// <summary>
	/// The model: the triangle of getSommets.
	/// </summary>
	Forme creerForme() {
		return new Forme(getSommets());
	}

	/// <summary>
	/// A cloud holding the triangle twice.
	/// </summary>
	List<Sommet> creerNuage() {
		List<Sommet> tmp = getSommets();
		// (6,0), (12,0) and (6,-8) also have sides 6, 10 and 8, so the cloud holds two copies.
		tmp.Add(new Sommet(12, 0));
		tmp.Add(new Sommet(6, -8));
		return tmp;
	}
}
