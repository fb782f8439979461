/*
 * Feeds the game mouse, touch and table input, where a piece is held by four fingers in a square,
 * and checks how square sizes are calibrated and stored. Square builds one touch command for such
 * a square, and LevelZeroWon wraps commands so that each input test solves level 0. The later
 * tests call Square and SquareProcessor directly, and the final test follows how calibration.json
 * keeps one entry per screen width.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class InputTests
{
    /// <summary>Four fingers on the corners of a square of the given side, turned by rot degrees.</summary>
    public static string Square(float x, float y, float rot = 0, float side = 100)
    {
        // Corners sit half a diagonal from the centre, so adjacent corners are side apart; for
        // side 100, r ≈ 70.7 and the 45° corner lands at (x+50, y+50).
        var r = side / Math.Sqrt(2);
        // Fingers 1 to 4 go at 45, 135, 225 and 315 degrees plus rot, with one decimal each and
        // invariant culture so decimals use a dot.
        return "touch " + string.Join(" ", new[] { 45, 135, 225, 315 }.Select((a, i) => string.Format(CultureInfo.InvariantCulture, "{0} {1:F1} {2:F1}",
            i + 1, x + r * Math.Cos((a + rot) * Math.PI / 180), y + r * Math.Sin((a + rot) * Math.PI / 180))));
    }

    static string LevelZeroWon(params string[] commands)
    {
        // The instruction popup is closed first, and three frames are added so the last input is
        // handled before the screen is read.
        return Play.Do(new[] { "press close-instruction" }.Concat(commands).Concat(new[] { "frames 3" }).ToArray());
    }

    [Fact]
    public void TheMouseSelectsMovesAndTurnsWithTheWheel()
    {
        Play.Start("grid", "Pas à pas", "Uniquement souris (rotation avec molette)");

        var screen = "";
        // ShapeTests.Logs collects the log lines written while the commands run, and none of them
        // may mention an exception.
        Assert.DoesNotContain(ShapeTests.Logs(() => screen = LevelZeroWon("scroll +1", "click 904 88", "click 1055 88", "click 1246 88", "scroll +1", "scroll +1",
            "click 1286 239", "click 1286 430", "click 1286 621")), line => line.Contains("Exception"));

        Assert.Contains("  3 succeeded déplacer", screen);
        Assert.Contains("[errors] 0", screen);
    }

    [Fact]
    public void ASingleTouchActsAsTheMouseAndATwoFingerTwistTurns()
    {
        Play.Start("grid", "Pas à pas", "Uniquement tactile (rotation aux doigts)");

        // Each single touch and release acts as a click; finger 1 stays at (1200,200) while finger
        // 2 goes from (1400,200) to (1350,350) and then (1200,412), a twist of about 0°, 45° and
        // 90°, turning the piece.
        var screen = LevelZeroWon("touch 1 904 88", "release", "touch 1 1055 88", "release", "touch 1 1246 88", "release",
            "touch 1 1200 200 2 1400 200", "touch 1 1200 200 2 1350 350", "frames 1", "touch 1 1200 200 2 1200 412", "release",
            "touch 1 1286 239", "release", "touch 1 1286 430", "release", "touch 1 1286 621", "release");

        Assert.Contains("  3 succeeded déplacer", screen);
        Assert.Contains("[errors] 0", screen);
    }

    [Fact]
    public void CalibrationMeasuresTheFourCornersThenChecksASquareAtTheCentre()
    {
        Play.Start("calibration");
        Assert.Contains("scan area: screen x 960-1920, y 540-1080", Play.Do());

        // Each corner holds a square for 3.1 seconds before release, with sides of 96, 100, 104
        // and 100.
        foreach (var corner in new[] { (1440, 810, 96), (1440, 270, 100), (480, 270, 104), (480, 810, 100) })
            Play.Do(Square(corner.Item1, corner.Item2, 0, corner.Item3), "wait 3.1", "release");

        var saved = CalibrationManager.LoadConfiguration();
        // The smallest and largest sides are saved as 96 and 104, and the precision as 8, which
        // here equals 104 − 96.
        Assert.Equal(new[] { 96f, 104f, 8f }, new[] { saved.Minimum, saved.Maximum, saved.Precision });
        var screen = Play.Do(Square(700, 400));
        Assert.Contains("[indication] Calibration terminée", screen);
        Assert.Contains("mark at screen 700 400", screen);
        // Unity's overloaded == reports destroyed objects as null, so after one frame every
        // material captured here has been destroyed.
        var materials = UnityEngine.Object.FindObjectsOfType<LineRenderer>().Select(line => line.material).ToList();
        Play.Do("frames 1");
        Assert.All(materials, material => Assert.True(material == null));

        // Holding a square on the centre for 2.9 seconds keeps the calibration scene, and 0.2
        // seconds more switches to the menu.
        Play.Do("release", Square(960, 540), "wait 2.9");
        Assert.Contains("scene calibration", Play.Do());
        Assert.Contains("scene menu", Play.Do("wait 0.2"));

        Assert.Contains("[center] Tick filled 100%", Play.Do("release", "press check-calibration"));
    }

    [Fact]
    public void OnTheTableASquareOfFingersMovesOrTurnsThePiece()
    {
        Play.Start("grid");
        // Calibration bounds of 96 to 104 accept the default 100-pixel squares, and the restart
        // loads them.
        CalibrationManager.SaveConfiguration(new CalibrationConfiguration(96, 104, 8));
        Program.Start("grid");

        // A rotated square at 0, 40 and then 80 degrees turns the piece, and squares placed
        // further down the column move it one cell at a time.
        var screen = LevelZeroWon(Square(1095, 88), "release", Square(1286, 88), "release",
            Square(1286, 88), Square(1286, 88, 40), Square(1286, 88, 80), "release",
            Square(1286, 279), "release", Square(1286, 470), "release", Square(1286, 661), "release");

        Assert.Contains("  3 succeeded déplacer", screen);
        Assert.Contains("[errors] 0", screen);
    }

    [Fact]
    public void ASquareHasItsCentreAndTheRotationClosestToThePiece()
    {
        // The centre of this side-2 square is the mean of its corners, and GetClosestRotation
        // rounds the angle to a multiple of 90: 10 gives 0, 80 gives 90 and −100 gives −90.
        var square = new Square(new[] { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 2), new Vector2(0, 2) });

        Assert.Equal(new Vector2(1, 1), square.Center);
        Assert.Equal(0, square.GetClosestRotation(10));
        Assert.Equal(90, square.GetClosestRotation(80));
        Assert.Equal(-90, square.GetClosestRotation(-100));
    }

    [Fact]
    public void SquaresAreFoundAmongExtraTouchesAndOnlyInTheCalibratedSizes()
    {
        Play.Start("menu");
        // Fingers 5 and 6 are stray touches, and the second square, renumbered 7 to 10, has side
        // 60, outside the 90 to 110 range, so only the square at (500,500) is found.
        Play.Do(Square(500, 500) + " 5 900 900 6 650 450", Square(1200, 500, 0, 60).Replace("touch 1", "touch 7").Replace(" 2 ", " 8 ").Replace(" 3 ", " 9 ").Replace(" 4 ", " 10 "));

        var squares = SquareProcessor.GetSquares(new CalibrationConfiguration(90, 110, 5)).ToList();

        Assert.Single(squares);
        Assert.Equal(new Vector2(500, 500), squares[0].Center);
        // These four points are 76.6 and 64.3 from the centre along the two axes, a rhombus rather
        // than a square, so no square is found.
        Play.Do("release", "touch 1 576.6 500 2 500 564.3 3 423.4 500 4 500 435.7");
        Assert.Empty(SquareProcessor.GetSquares(new CalibrationConfiguration(90, 110, 5)));
        Play.Do("release");
    }

    [Fact]
    public void TheCalibrationFileKeepsOtherScreensAndGoesWithItsLastEntry()
    {
        Play.Start("menu");
        // Saving at widths 800 and 1920 keeps one entry for each width in the same file.
        var file = Path.Combine(Play.Folder, "calibration.json");
        Screen.width = 800;
        CalibrationManager.SaveConfiguration(new CalibrationConfiguration(1, 2, 1));
        Screen.width = 1920;
        CalibrationManager.SaveConfiguration(new CalibrationConfiguration(3, 4, 1));

        // Deleting removes only the entry for the current width, so the 800-wide entry, with
        // maximum 2, remains.
        CalibrationManager.DeleteCurrentConfiguration();
        Assert.Null(CalibrationManager.LoadConfiguration());
        Screen.width = 800;
        Assert.Equal(2, CalibrationManager.LoadConfiguration().Maximum);

        // Once the last entry is deleted, the file itself is gone.
        CalibrationManager.DeleteCurrentConfiguration();
        Screen.width = 1920;
        Assert.False(File.Exists(file));
    }
}
