namespace Antlr4.Runtime.Atn
{
    using Antlr4.Runtime.Misc;

    /// <summary>Represents a single action which can be executed following the successful match of a lexer rule.</summary>
    /// <remarks>
    /// Represents a single action which can be executed following the successful
    /// match of a lexer rule. Lexer actions are used for both embedded action syntax
    /// and ANTLR 4's new lexer command syntax.
    /// </remarks>
    /// <since>4.2</since>
    public interface ILexerAction
    {
        /// <summary>Gets the serialization type of the lexer action.</summary>
        /// <remarks>Gets the serialization type of the lexer action.</remarks>
        /// <returns>The serialization type of the lexer action.</returns>
        [NotNull]
        LexerActionType ActionType { get; }

        /// <summary>Gets whether the lexer action is position-dependent.</summary>
        /// <remarks>
        /// Gets whether the lexer action is position-dependent. Position-dependent actions
        /// may have different semantics depending on the
        /// <see cref="Antlr4.Runtime.CharStream">Antlr4.Runtime.CharStream</see>
        /// index at the time the
        /// action is executed.
        /// <p>Many lexer commands, including
        /// <see cref="LexerCustomAction">LexerCustomAction</see>
        /// ,
        /// <see cref="LexerMoreAction">LexerMoreAction</see>
        /// , and
        /// <see cref="LexerTypeAction">LexerTypeAction</see>
        /// , are
        /// not position-dependent. Actions
        /// <see cref="LexerModeAction">LexerModeAction</see>
        /// ,
        /// <see cref="LexerPushModeAction">LexerPushModeAction</see>
        /// ,
        /// <see cref="LexerPopModeAction">LexerPopModeAction</see>
        /// are
        /// positions-dependent.</p>
        /// </remarks>
        /// <returns>
        /// <c>true</c> if the lexer action semantics can be affected by the
        /// position of the input
        /// <see cref="Antlr4.Runtime.CharStream">Antlr4.Runtime.CharStream</see>
        /// at
        /// the time it is executed.
        /// </returns>
        bool IsPositionDependent { get; }

        /// <summary>Execute the lexer action in the context of the specified <see cref="Antlr4.Runtime.Lexer">Antlr4.Runtime.Lexer</see>.</summary>
        /// <remarks>
        /// Execute the lexer action in the context of the specified <see cref="Antlr4.Runtime.Lexer">Antlr4.Runtime.Lexer</see>.
        /// <p>For position-dependent actions, the input stream must already be
        /// positioned correctly prior to calling this method.</p>
        /// </remarks>
        /// <param name="lexer">The lexer instance.</param>
        void Execute(Lexer lexer);
    }
}
