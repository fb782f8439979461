namespace Antlr4.Runtime
{
    using Antlr4.Runtime.Atn;
    using Antlr4.Runtime.Dfa;

    /// <summary>A generic recognizer that can handle recognizers generated from lexer and parser grammars.
    ///     </summary>
    /// <remarks>A generic recognizer that can handle recognizers generated from lexer and parser grammars.
    ///     	This is all the parsing support code essentially; most of it is error
    ///     	recovery stuff.
    ///     </remarks>
    public interface IRecognizer
    {
        /// <summary>Get the vocabulary used by the recognizer.</summary>
        /// <remarks>
        /// Get the vocabulary used by the recognizer.
        /// <p/>
        /// </remarks>
        /// <returns>
        /// A
        /// <see cref="IVocabulary">IVocabulary</see>
        /// instance providing information about the
        /// vocabulary used by the grammar.
        /// </returns>
        IVocabulary Vocabulary { get; }

        /// <summary>Get the rule index to rule name mapping.</summary>
        /// <remarks>
        /// Get the rule index to rule name mapping.
        /// <p/>
        /// </remarks>
        /// <returns>
        /// The array of
        /// <see cref="string">string</see>
        /// objects whose indexes
        /// correspond to the indexes of the rules used by the ATN.
        /// </returns>
        string[] RuleNames { get; }

        /// <summary>Get the name of the grammar file associated with this recognizer.</summary>
        /// <remarks>
        /// Get the name of the grammar file associated with this recognizer.
        /// <p/>
        /// </remarks>
        /// <returns>The name of the grammar file associated with this recognizer.
        ///     </returns>
        string GrammarFileName { get; }

        /// <summary>Get the ATN interpreter used by the recognizer for prediction.</summary>
        /// <remarks>
        /// Get the ATN interpreter used by the recognizer for prediction.
        /// <p/>
        /// </remarks>
        /// <returns>
        /// The ATN interpreter used by the recognizer for prediction.
        /// </returns>
        ATN Atn { get; }

        /// <summary>Indicate that the recognizer has changed internal state that is consistent with the ATN state passed in.</summary>
        /// <remarks>
        /// Indicate that the recognizer has changed internal state that is
        /// consistent with the ATN state passed in.  This way we always know
        /// where we are in the ATN as the parser goes along. The rule
        /// context objects form a stack that lets us see the stack of
        /// invoking rules. Combine this and we have complete ATN
        /// configuration information.
        /// </remarks>
        int State { get; }

        /// <summary>
        /// This is the stream the recognizer reads from, which holds characters for a lexer and
        /// tokens for a parser.
        /// </summary>
        IIntStream InputStream { get; }
    }
}
