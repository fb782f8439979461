/*
 * Tests the TangibleScript language apart from any scene: Scripts.Run turns a French script into
 * instructions and Scripts.Describe lists them one per line. Other tests check that every shipped
 * level evaluates, that script errors report their kind and line, that bad grid configurations are
 * refused, and what GridSimulator sees and does at edges and near other pieces.
 */
using System;
using System.IO;
using System.Linq;
using TangibleScript.Configuration;
using TangibleScript.Evaluation;
using TangibleScript.Instructions;
using TangibleScript.Movements;
using Xunit;

public class LanguageTests
{
    [Fact]
    public void AScriptBecomesTheInstructionsThePlayerMustFollow()
    {
        // The integer expression gives longueur = 6 − 4 + (7 % 4) / 3 = 2 + 3 / 3 = 3.
        var instructions = Scripts.Run(
            "longueur = 2 * 3 - 4 + 7 % 4 / 3\n" +
            "déplacer objet numéro 1 de longueur cases vers l'avant\n" +
            "déplacer objet numéro 1 vers l'arrière\n" +
            "tourner objet numéro 1 vers la gauche\n" +
            "tourner objet numéro 1 de 45 degrés vers la droite\n" +
            "pour i allant de 1 à 2:\n" +
            "    déplacer objet numéro 2 vers l'avant\n" +
            "si i == 1:\n" +
            "    tourner objet numéro 2 vers la gauche\n" +
            "sinon si i == 2 et non vrai:\n" +
            "    déplacer objet numéro 2 vers l'arrière\n" +
            "sinon:\n" +
            "    tourner objet numéro 2 de (10 + 35) * 3 degrés vers la droite\n" +
            "tant que devant objet numéro 1 == 0:\n" +
            "    déplacer objet numéro 1 vers l'avant\n");

        Assert.Equal(
            "1 set longueur 3\n2 1 MoveForward 3\n3 1 MoveBackward 1\n4 1 TurnLeft 2\n5 1 TurnRight 1\n" +
            "7 2 MoveForward 1\n7 2 MoveForward 1\n13 2 TurnRight 3\n14 devant 1\n15 1 MoveForward 1\n14 devant 1",
            Scripts.Describe(instructions));
    }

    [Fact]
    public void EveryShippedLevelEvaluates()
    {
        // Level scripts are read from StreamingAssets beside the test binaries; there must be
        // exactly 20, and each must yield at least one move or turn.
        var folder = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        var names = Directory.GetFiles(folder, "*.tsc").Select(Path.GetFileNameWithoutExtension).ToList();

        Assert.Equal(20, names.Count);
        foreach (var name in names)
            Assert.Contains(Scripts.Evaluate(folder, name), i => i is TangibleInstruction);
    }

    [Theory]
    [InlineData("a = 1\ntourner objet numéro 1 vers l'avant\n", typeof(SyntaxError), "[line 2, column 23]")]
    [InlineData("déplacer objet numéro 1 de x cases vers l'avant\n", typeof(NameError), "'x' is not defined\t[line 1]")]
    [InlineData("a = 1\ndéplacer objet numéro 1 de vrai cases vers l'avant\n", typeof(TypeError), "[line 2]")]
    [InlineData("si 1 ou vrai:\n    a = 1\n", typeof(TypeError), "OR")]
    [InlineData("tourner objet numéro 1 de 30 degrés vers la gauche\n", typeof(ValueError), "multiple of 45")]
    [InlineData("déplacer objet numéro 7 vers l'avant\n", typeof(ValueError), "No such object with this number : 7")]
    public void ScriptErrorsNameTheirKindAndLine(string script, Type error, string message)
    {
        var e = Record.Exception(() => Scripts.Run(script));

        Assert.IsType(error, e);
        Assert.Contains(message, e.Message);
    }

    [Theory]
    [InlineData("[{\"Number\":1,\"Rotation\":0,\"StartPosition\":{\"X\":0,\"Y\":0}},{\"Number\":1,\"Rotation\":0,\"StartPosition\":{\"X\":1,\"Y\":0}}]", "already exists")]
    [InlineData("[{\"Number\":10,\"Rotation\":0,\"StartPosition\":{\"X\":0,\"Y\":0}}]", "decimal digit")]
    [InlineData("[{\"Number\":1,\"Rotation\":100,\"StartPosition\":{\"X\":0,\"Y\":0}}]", "closest valid rotation : 90")]
    [InlineData("[{\"Number\":1,\"Rotation\":0,\"StartPosition\":{\"X\":5,\"Y\":0}}]", "x axis")]
    [InlineData("[{\"Number\":1,\"Rotation\":0,\"StartPosition\":{\"X\":0,\"Y\":-1}}]", "y axis")]
    public void ABadGridConfigurationIsRefused(string objects, string message)
    {
        // Scripts.Folder writes a level configuration and returns its folder, which becomes the
        // streaming assets path that GridConfiguration("level") reads; on this 5×4 grid, x = 5 and
        // y = −1 lie outside it.
        UnityEngine.Application.streamingAssetsPath = Scripts.Folder("", "{\"Grid\":{\"Size\":{\"X\":5,\"Y\":4}},\"TangibleObjects\":" + objects + "}");

        var e = Assert.Throws<GridConfigurationError>(() => new GridConfiguration("level"));

        Assert.Contains(message, e.Message);
    }

    [Fact]
    public void TheSimulatorSeesEdgesEmptyCellsAndOtherPiecesAndStaysOnTheGrid()
    {
        // A 3×3 grid with piece 1 at (0,0) facing 0 and piece 2 in the far corner (2,2) facing 45.
        UnityEngine.Application.streamingAssetsPath = Scripts.Folder("", Scripts.Grid(3, 3, Scripts.Piece(1, 0, 0, 0), Scripts.Piece(2, 45, 2, 2)));
        var simulator = new GridSimulator(new GridConfiguration("level"));

        // caseDevant gives 0 for an empty cell, −1 when the front is off the grid, as for piece 2
        // facing out of its corner, and the number of any piece in front.
        Assert.Equal(0, simulator.caseDevant(1));
        Assert.Equal(-1, simulator.caseDevant(2));
        // After a 45-degree left turn and one step, piece 1 stands at (1,1) with piece 2
        // diagonally in front; a further step is blocked, and piece 2 cannot leave the grid.
        simulator.SimulateTurn(1, Movement.TurnLeft, 45);
        simulator.Simulate(new TangibleInstruction(1, 1, 1, Movement.MoveForward));
        Assert.Equal(2, simulator.caseDevant(1));
        simulator.Simulate(new TangibleInstruction(1, 1, 1, Movement.MoveForward));
        Assert.Equal(new UnityEngine.Vector2(1, 1), simulator.getPosition(1));
        simulator.Simulate(new TangibleInstruction(2, 2, 1, Movement.MoveForward));
        Assert.Equal(new UnityEngine.Vector2(2, 2), simulator.getPosition(2));
    }
}
