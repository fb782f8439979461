/*
 * Drives the capture, detection and recognition-test scenes through Play. It also checks the shape
 * classes directly: Forme compares shapes and finds their rotation, and Reconnaissance picks
 * copies of a model out of a point cloud. Logs temporarily swaps Engine.Output to collect log
 * lines. Triangle builds the same three-footed piece at any turn and offset, so the direct tests
 * can compare copies of known geometry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShapeTests
{
    /// <summary>
    /// Screen positions for the seven captures, in the order the capture scene asks for them. Spot
    /// 0 is the centre and spot 1 the right centre.
    /// </summary>
    static readonly (int, int)[] Spots = { (960, 540), (1440, 540), (1790, 130), (130, 130), (480, 540), (130, 950), (1790, 950) };

    /// <summary>A three-footed piece set down at (x, y), its first side stretched by `stretch` pixels.</summary>
    static string Piece(float x, float y, float stretch = 0)
    {
        // The feet form a right triangle with legs 60 and 80 whose centroid is about (x, y).
        // Piece(960, 540) gives touch 1 940 513 2 1000 513 3 940 593.
        return FormattableString.Invariant($"touch 1 {x - 20} {y - 27} 2 {x + 40 + stretch} {y - 27} 3 {x - 20} {y + 53}");
    }

    static string Capture(int spot, float stretch = 0)
    {
        // Holds the piece for 501 frames, lifts it, then runs one more frame.
        return Play.Do(Piece(Spots[spot].Item1, Spots[spot].Item2, stretch), "frames 501", "release", "frames 1");
    }

    public static List<string> Logs(Action action)
    {
        var logs = new List<string>();
        var output = Engine.Output;
        Engine.Output = logs.Add;
        // The finally restores the previous output even when the action throws.
        try { action(); }
        finally { Engine.Output = output; }
        return logs;
    }

    [Fact]
    public void SevenCapturesMakeAShapeThatIsAdjustedAndSaved()
    {
        Play.Start("capture");
        Assert.Contains("[centre] ici", Play.Do());
        // Only spot 3 is stretched, by 4.2 pixels, which gives one capture that differs from the
        // rest.
        for (var spot = 0; spot < 7; spot++) Capture(spot, spot == 3 ? 4.2f : 0);

        var screen = Play.Do();
        Assert.Contains("[informations] forme :6 prec (4)", screen);
        Assert.Contains("[image] drawing of", screen);
        Assert.Contains("[informations] forme :7 prec (4.33)", Play.Do("press Ajuster"));

        // Saving runs under French culture, where a comma is the decimal separator. Afterwards the
        // culture is set to invariant, not back to what it was before.
        CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        var logs = Logs(() => Play.Do("select ChoixObjet 3", "press Enregistrer"));
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Assert.Contains(logs, l => l.StartsWith("[Enregistrement terminé]"));
        // Selecting entry 3 saved the shape as object number 4.
        var saved = new Tracking("1920x1080").formeModeles.Single(f => f.numeroObjet == 4);
        Assert.Equal(3, saved.getNombreSommet());
        Assert.Equal(4.33, saved.precision, 3);

        Assert.Contains("[centre] ici", Play.Do("press Recommencer"));
        Assert.Contains("scene menu", Play.Do("press Quit"));
    }

    [Fact]
    public void AdvancingAfterTheSeventhCaptureStartsAgainAtTheCentre()
    {
        Play.Start("capture");
        for (var spot = 0; spot < 7; spot++) Capture(spot);

        UnityEngine.Object.FindObjectsOfType<DectectionTouch>().Single().avancer();

        Assert.Contains("[centre] ici", Play.Do("frames 1"));
        Assert.Contains("[centreDroit] ici", Capture(0));
    }

    [Fact]
    public void ACaptureThatDriftsIsRefusedAndAskedAgain()
    {
        Play.Start("capture");
        var commands = new List<string>();
        // i / 2 % 2 * 40 gives 0, 0, 40, 40, ..., so the piece jumps 40 pixels every two commands
        // across 1010 commands and the capture is refused.
        for (var i = 0; i < 1010; i++) commands.Add(Piece(960 + i / 2 % 2 * 40, 540));

        var screen = Play.Do(commands.ToArray());

        Assert.Contains("[informations] Dérive trop importante", screen);
        Assert.Contains("[centre] ici", screen);

        Play.Do("release", "frames 1");
        Capture(0);
        commands.Clear();
        // The second spot drifts diagonally, by 40 pixels on both axes.
        for (var i = 0; i < 1010; i++) commands.Add(Piece(1440 + i / 2 % 2 * 40, 540 + i / 2 % 2 * 40));

        screen = Play.Do(commands.ToArray());

        Assert.Contains("[informations] Dérive trop importante", screen);
        Assert.Contains("[centreDroit] ici", screen);
    }

    [Fact]
    public void TheDetectionViewLabelsSavedShapesThatFollowTheirFingers()
    {
        Play.Start("detection");

        var screen = Play.Do("touch 1 500 500 2 560 500 3 500 580 4 900 300");
        // 520 is the mean of 500, 560 and 500, and 527 rounds 526.67, the mean of 500, 500 and
        // 580. The lone fourth finger stays unrecognised.
        Assert.Contains("[label1] Obj 1 pt:3 0 at 520 527", screen);
        Assert.Contains("[label2] inc 1pts at 900 300", screen);
        Assert.Contains("[label1] Obj 1 pt:3 0 at 620 627", Play.Do("touch 1 600 600 2 660 600 3 600 680 4 900 300"));
        // Lifting one foot of the three removes the shape's label.
        Assert.DoesNotContain("Obj 1", Play.Do("release 2", "frames 1"));

        Assert.Contains("scene menu", Play.Do("release", "press quit"));
    }

    [Fact]
    public void TheRecognitionTestFindsTheTwoCopiesAndTimesItsRepetitions()
    {
        Play.Start("test");

        Assert.Equal(new[] { "Ok", "Nb de forme trouve = 2" }, Logs(() => Play.Do("press lancer")));
        var logs = Logs(() => Play.Do("press repetition"));
        // Repetition logs one count per run, 1000 runs in all, followed by the timing line.
        Assert.Equal(1000, logs.Count(l => l.StartsWith("Nb de forme trouve = ")));
        Assert.StartsWith("temps execution = ", logs.Last());

        Play.Do("press quit");
        Assert.True(Engine.QuitRequested);
        typeof(Engine).GetProperty("QuitRequested").SetValue(null, false);
    }

    static List<Sommet> Triangle(double angle, double dx, double dy)
    {
        var sommets = new List<Sommet> { new Sommet(0, 0), new Sommet(60, 0), new Sommet(0, 80) };
        // Legs 60 and 80, rotated by angle degrees, then moved by (dx, dy).
        return SommetsUtil.opTranslation(SommetsUtil.opRotation(sommets, angle), new Vecteur(new Sommet(0, 0), new Sommet(dx, dy)));
    }

    [Fact]
    public void RecognitionFindsATurnedAndMovedCopyAmongNoiseAndNeedsEnoughPoints()
    {
        var model = new Forme(Triangle(0, 0, 0)) { precision = 2 };
        var cloud = Triangle(30, 400, 300);
        // Three stray points added as noise.
        cloud.AddRange(new[] { new Sommet(10, 10), new Sommet(700, 50), new Sommet(250, 600) });

        var found = new Reconnaissance { modele = model, nuage = cloud }.detecter();

        Assert.Single(found);
        Assert.Equal(cloud.Take(3).Select(s => (Math.Round(s.x), Math.Round(s.y))).OrderBy(p => p),
            found[0].lesSommets.Select(s => (Math.Round(s.x), Math.Round(s.y))).OrderBy(p => p));
        // A cloud of two points, fewer than the model's three feet, throws.
        Assert.Throws<ArgumentException>(() => new Reconnaissance { modele = model, nuage = cloud.Take(2).ToList() }.detecter());

        var vectors = new GereVecteur();
        var corner = new Sommet(0, 0);
        vectors.add(new Vecteur(corner, new Sommet(10, 0)));
        vectors.add(new Vecteur(corner, new Sommet(0, 10)));
        // The corner carries two vectors, and fragment returns true against the square.
        Assert.True(corner.fragment(vectors, new Forme(new List<Sommet> { new Sommet(0, 0), new Sommet(10, 0), new Sommet(10, 10), new Sommet(0, 10) })));
        Assert.Equal(2, corner.getNombreVecteur(vectors));
    }

    [Fact]
    public void AShapeComparesBySidesAndAnglesAndKnowsItsRotation()
    {
        var model = new Forme(Triangle(0, 0, 0)) { precision = 2 };
        var turned = new Forme(Triangle(90, 50, 50));

        Assert.Equal(0, model.CompareTo(new Forme(Triangle(0, 100, 0))));
        Assert.NotEqual(0, model.CompareTo(new Forme(new List<Sommet> { new Sommet(0, 0), new Sommet(70, 0), new Sommet(0, 80) })));
        turned.calculMoyenneRotation(model);
        Assert.Equal(90, turned.rotation, 3);
        var feet = Triangle(90, 50, 50);
        // The same feet in another order still give a rotation of 90.
        var walkedTheOtherWay = new Forme(new List<Sommet> { feet[1], feet[0], feet[2] });
        walkedTheOtherWay.calculMoyenneRotation(model);
        Assert.Equal(90, walkedTheOtherWay.rotation, 3);

        // a model read from its file (feet as floats, not whole numbers) found unturned: the side angles differ by noise around 0/360
        var centred = new Forme(new List<Sommet> { new Sommet(-70 / 3f, -50 / 3f), new Sommet(140 / 3f, -50 / 3f), new Sommet(-70 / 3f, 100 / 3f) }) { precision = 2 };
        var unturned = new Forme(new List<Sommet> { new Sommet(500, 500), new Sommet(570, 500), new Sommet(500, 550) });
        unturned.calculMoyenneRotation(centred);
        // (r + 180) % 360 - 180 maps 359.999 to -0.001 and leaves 0.001 as it is, so noise on
        // either side of zero passes.
        Assert.Equal(0, (unturned.rotation + 180) % 360 - 180, 3);
    }
}
