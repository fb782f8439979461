/*
 * Drives the grid scene through the Play harness, which starts a scene with the named modes, feeds
 * it keys, clicks and waits, and returns the screen as text that each test searches. The tests
 * cover the correction, step-by-step, permissive and free modes, the devant query, the trace file,
 * and resuming on a saved level. State lasts within a test through PlayerPrefs and the files in
 * Play.Folder, so a later Program.Start picks up what the earlier run saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using TangibleScript.Instructions;
using UnityEngine;
using Xunit;

public class GridTests
{
    [Fact]
    public void CorrectionPlaysTheScriptThenLoadsTheNextLevel()
    {
        // In "Correction" mode the script plays by itself, so no input is sent.
        Play.Start("grid", "Correction");

        var screen = Play.Do("wait 2.1");
        Assert.Contains("  2 succeeded tourner", screen);
        Assert.Contains("piece 1 at cell (2.0, 3.0) heading 90", screen);
        Assert.Contains("  3 succeeded déplacer objet numéro 1 de 3 cases vers l'avant", Play.Do("wait 0.3"));

        // Five more seconds finish the level, which is then shown as won, and the saved current
        // level moves from 0 to 1.
        screen = Play.Do("wait 5");
        Assert.Contains("  1 succeeded déplacer objet numéro 1 de 3 cases vers l'avant", screen);
        Assert.Contains("level0[won]", screen);
        Assert.Equal(1, PlayerPrefs.GetInt("niveauCourant"));
    }

    [Fact]
    public void StepByStepFollowsTheKeysAndAWrongMoveRewindsTheLevel()
    {
        Play.Start("grid");
        // Level 0's first line asks for two cells forward, so one step up leaves it in its default
        // state.
        Play.Do("press close-instruction", Play.Click(1), "key up");
        Assert.Contains("  1 default   déplacer", Play.Do());

        var screen = Play.Do("key up", "key left", "key left", "key up", "key right");
        Assert.Contains("  2 succeeded tourner", screen);
        Assert.Contains("  3 failed    déplacer", screen);
        Assert.Contains("[errors] 1 \n    erreur", screen);

        // Three seconds after the failure the level is rewound: piece 1 is back at (0,0) heading
        // 0.
        screen = Play.Do("wait 3");
        Assert.Contains("piece 1 at cell (0.0, 0.0) heading 0", screen);
        // The full solution is replayed after selecting piece 1 again, and two frames let the last
        // step register.
        Play.Do(Play.Click(1), "key up", "key up", "key left", "key left", "key up", "key up", "key up");
        Assert.Contains("  3 succeeded déplacer", Play.Do("frames 2"));
    }

    [Fact]
    public void PermissiveUndoesOnlyTheUnmatchedMovesAndGoesOn()
    {
        Play.Start("grid", "Erreurs permises");
        Play.Do("press close-instruction", Play.Click(1), "key up", "key up", "key left", "key up", "wait 3");
        Assert.Contains("piece 1 at cell (2.0, 0.0) heading 0", Play.Do());

        var screen = Play.Do(Play.Click(1), "key left", "key left", "key up", "key up", "key up", "wait 4.5");
        Assert.Contains("[total] Cumul d'erreurs : 1", screen);
        Assert.Contains("level0[won with errors]", screen);
    }

    [Fact]
    public void FreeModeMovesThePiecesAndDrawsTheirPathWithoutChecking()
    {
        Play.Start("grid", "Libre");

        // Free mode accepts any sequence of moves and turns, and no error counter appears on
        // screen.
        var screen = Play.Do(Play.Click(1), "key up", "key left", "key up", "key down", "key down");

        Assert.Contains("piece 1 at cell (1.0, 0.0) heading 45", screen);
        Assert.Contains("path: 2 segments drawn", screen);
        Assert.DoesNotContain("errors", screen);

        var piece = TangibleObjectScript.FindTangibleObject(1);
        var cell = piece.OccupiedCell.GetComponent<SpriteRenderer>();
        // The occupied cell's sprite is fully opaque just after the moves and half transparent 1.5
        // seconds later.
        Assert.Equal(1f, cell.color.a);
        Play.Do("wait 1.5");
        Assert.Equal(0.5f, cell.color.a);

        var path = piece.GetComponent<PathRendererScript>();
        // A point is added twice and then a new one; the test only requires that some line ends
        // with a point at x = 10.
        path.AddPoint(new Vector3(9, 9));
        path.AddPoint(new Vector3(9, 9));
        path.AddPoint(new Vector3(10, 9));
        Assert.Contains(Object.FindObjectsOfType<LineContainerScript>(), line => line.Positions.Any(p => p.x == 10));
    }

    [Fact]
    public void DevantNamesThePieceInFrontOnADiagonalAndOnTheFirstRowAndColumn()
    {
        Play.Start("grid", "Correction");
        // The level's script and grid are overwritten with a 3×3 grid holding piece 1 at (1,1)
        // facing 225 and piece 2 at (0,0), and the restart makes the scene load them, so no third
        // piece exists.
        File.WriteAllText(Path.Combine(Play.Folder, "niveau01.tsc"), "tant que devant objet numéro 1 == 2:\n    tourner objet numéro 1 vers la droite\n");
        File.WriteAllText(Path.Combine(Play.Folder, "niveau01.config.json"), Scripts.Grid(3, 3, Scripts.Piece(1, 225, 1, 1), Scripts.Piece(2, 0, 0, 0)));
        Program.Start("grid");
        Assert.Null(TangibleObjectScript.FindTangibleObject(3));

        // Facing 225 from (1,1), devant sees piece 2 at (0,0) and gives 2, so the loop turns right
        // to 180; from there the front cell (0,1), on the first column, is empty and gives 0,
        // which ends the loop.
        Play.Do("wait 2");

        // The executed instructions are kept in a private field, so they are read by reflection
        // from the single interpreter in the scene.
        var done = (IEnumerable<Instruction>)typeof(InterpreterScript).GetField("_correctInstructions", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(Object.FindObjectsOfType<InterpreterScript>().Single());
        Assert.Equal(new[] { 2, 0 }, done.OfType<DevantInstruction>().Select(d => d.resultat));
    }

    [Fact]
    public void TheTraceRecordsTheSessionTheLevelsInstructionsAndErrors()
    {
        Play.Start("grid");
        Play.Do(Play.Click(1), "key left", "frames 2");

        var trace = File.ReadAllText(Path.Combine(Play.Folder, "trace.xml"));
        Assert.Contains("<type>Debut Session", trace);
        Assert.Contains("<type>Debut niveau 0</type>", trace);
        Assert.Contains("<type>Erreur</type>", trace);
    }

    [Fact]
    public void APartlyMatchedMoveWaitsAndExtraMovesCarryOver()
    {
        Play.Start("grid", "Correction");
        // The mode and saved level are changed after the first start, so Program.Start is needed
        // for level 18 to load in step-by-step mode.
        GameModeManager.CurrentGameModeValue = "Pas à pas";
        PlayerPrefs.SetInt("niveauCourant", 18);
        Program.Start("grid");

        var screen = Play.Do(Play.Click(1), "key up", "key up", "key up", "frames 4");

        Assert.Contains("  2 succeeded     déplacer", screen);
        Assert.Contains("[errors] 0", screen);
    }

    [Fact]
    public void ARestartResumesOnTheSavedLevel()
    {
        Play.Start("grid", "Correction");
        // Seven seconds of automatic play save a later level, so the restart opens on it instead
        // of level 0.
        Play.Do("wait 7");

        Program.Start("grid");

        Assert.Contains("  5 default   déplacer objet numéro 1 de 1 cases vers l'arrière", Play.Do());
    }
}
