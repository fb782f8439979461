/*
 * Builds a temporary level folder that holds a script and its grid configuration. It then lexes,
 * parses and evaluates the script into instructions with the ANTLR-generated classes and
 * EvaluationVisitor. Describe turns the result into text that tests can compare. Run chains Folder
 * and Evaluate, with a default grid when no configuration is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Antlr4.Runtime;
using TangibleScript.Configuration;
using TangibleScript.Evaluation;
using TangibleScript.Instructions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Evaluates a script the way InterpreterScript.chargerNiveau does.</summary>
public static class Scripts
{
    public static string Folder(string script, string config)
    {
        // A fresh GUID name keeps one run's files apart from the next.
        var folder = Path.Combine(Path.GetTempPath(), "tsc-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "level.tsc"), script);
        File.WriteAllText(Path.Combine(folder, "level.config.json"), config);
        return folder;
    }

    public static string Grid(int width, int height, params string[] objects)
    {
        // Grid(5, 5) gives {"Grid":{"Size":{"X":5,"Y":5}},"TangibleObjects":[...]}, with the piece
        // objects joined by commas.
        return "{\"Grid\":{\"Size\":{\"X\":" + width + ",\"Y\":" + height + "}},\"TangibleObjects\":[" + string.Join(",", objects) + "]}";
    }

    public static string Piece(int number, int rotation, int x, int y)
    {
        // Piece(2, 90, 4, 0) gives {"Number":2,"Rotation":90,"StartPosition":{"X":4,"Y":0}}.
        return "{\"Number\":" + number + ",\"Rotation\":" + rotation + ",\"StartPosition\":{\"X\":" + x + ",\"Y\":" + y + "}}";
    }

    public static List<Instruction> Evaluate(string folder, string name)
    {
        // Sets the global path before the grid configuration is built from the bare name. The
        // setting stays in force after the call returns.
        UnityEngine.Application.streamingAssetsPath = folder;
        var gridConfiguration = new GridConfiguration(name);
        var lexer = new TangibleScriptCSharpLexer(new AntlrFileStream(Path.Combine(folder, name + ".tsc"), Encoding.UTF8));
        lexer.AddErrorListener(new DebugErrorListener<int>());
        var parser = new TangibleScriptCSharpParser(new CommonTokenStream(lexer));
        parser.AddErrorListener(new DebugErrorListener<IToken>());
        // fileInput parses the whole file as one start rule, and the visitor turns that tree into
        // the instruction list.
        return new EvaluationVisitor(gridConfiguration).Evaluate(parser.fileInput());
    }

    public static List<Instruction> Run(string script, string config = null)
    {
        // The default grid is 5 by 5, with piece 1 unturned at (0, 0) and piece 2 turned 90 at (4,
        // 0).
        return Evaluate(Folder(script, config ?? Grid(5, 5, Piece(1, 0, 0, 0), Piece(2, 90, 4, 0))), "level");
    }

    /// <summary>One line per instruction: line, then "objet movement count", "set name value" or "devant objet".</summary>
    public static string Describe(IEnumerable<Instruction> instructions)
    {
        return string.Join("\n", instructions.Select(i =>
            i.LineNumber + " " + (i is TangibleInstruction t ? t.ObjectNumber + " " + t.MovementGroup.Movement + " " + t.MovementGroup.MovementCount
                : i is AssignInstruction a ? "set " + a.Name + " " + a.Value
                : "devant " + ((DevantInstruction)i).NumeroObjet)));
    }
}
