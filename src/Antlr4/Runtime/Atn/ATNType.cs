namespace Antlr4.Runtime.Atn
{
    /// <summary>Represents the type of recognizer an ATN applies to.</summary>
    /// <remarks>Represents the type of recognizer an ATN applies to.</remarks>
    public enum ATNType
    {
        /// <summary>
        /// The serialized ATN carries this value so it can be told apart as a lexer or a parser.
        /// </summary>
        Lexer,
        Parser
    }
}
