/*
 * Defines the records the evaluator emits, each carrying the source line of its statement, plus
 * TangibleObject, the value a script uses to name an object. TangibleInstruction wraps its
 * movement and count in a MovementGroup, which the simulator reads back.
 */
using Antlr4.Runtime;
using TangibleScript.Movements;

public class Instruction
{

    public int LineNumber;

    protected Instruction(int lineNumber)
    {
        LineNumber = lineNumber;
    }
}

public class TangibleObject
{
    public readonly int Number;

    public TangibleObject(int number)
    {
        Number = number;
    }

    public override string ToString()
    {
        return TangibleScriptCSharpLexer.DefaultVocabulary.GetLiteralName(12)
            .Replace("'", string.Empty) + " " + Number;
    }

    /// <summary>
    /// Two TangibleObject values are equal when their numbers match, which the script's ==
    /// comparison relies on through Value.Equals; GetHashCode returns the same number to stay
    /// consistent.
    /// </summary>
    public override bool Equals(object other)
    {
        TangibleObject cube = other as TangibleObject;
        return cube != null && cube.Number == Number;
    }

    public override int GetHashCode()
    {
        return Number;
    }
}



public class AssignInstruction : Instruction
{
    public string Name;
    public Value Value;

    public AssignInstruction(int lineNumber, string name, Value value) : base(lineNumber)
    {
        Name = name;
        Value = value;
    }
}

namespace TangibleScript.Instructions
{
    public class TangibleInstruction : Instruction
    {
        public readonly int ObjectNumber;
        public readonly MovementGroup MovementGroup;

        /// <summary>
        /// For turns the evaluator passes the count in 45-degree steps, and for moves it passes the
        /// number of cells.
        /// </summary>
        public TangibleInstruction(int lineNumber, int objectNumber, int movementCount, Movement movement) : base(
            lineNumber)
        {
            ObjectNumber = objectNumber;
            MovementGroup = new MovementGroup(movement, movementCount);
        }
    }
}
public class DevantInstruction : Instruction
{
    public int NumeroObjet;
    public int resultat;

    public DevantInstruction(int lineNumber, int number) : base(lineNumber)
    {
        NumeroObjet = number;
        
    }

}
