namespace Antlr4.Runtime
{
    using Antlr4.Runtime.Misc;

    /// <summary>
    /// This maps token types to names. GetLiteralName and GetSymbolicName may return null for a
    /// type, while GetDisplayName never does.
    /// </summary>
    public interface IVocabulary
    {
        /// <summary>
        /// Gets the string literal associated with a token type.
        /// The string returned by this method, when not <code>null</code>, can be
        /// used unaltered in a parser grammar to represent this token type.
        /// <p>
        /// The following table shows examples of lexer rules and the literal
        /// names assigned to the corresponding token types.
        /// </summary>
        /// <remarks>
        /// Gets the string literal associated with a token type.
        /// The string returned by this method, when not <code>null</code>, can be
        /// used unaltered in a parser grammar to represent this token type.
        /// <p>
        /// The following table shows examples of lexer rules and the literal
        /// names assigned to the corresponding token types.
        /// <table>
        /// <tr>
        /// <th>Rule</th>
        /// <th>Literal Name</th>
        /// <th>Java String Literal</th>
        /// </tr>
        /// <tr>
        /// <td>{@code THIS : 'this';}</td>
        /// <td>{@code 'this'}</td>
        /// <td>{@code "'this'"}</td>
        /// </tr>
        /// <tr>
        /// <td>{@code SQUOTE : '\'';}</td>
        /// <td>{@code '\''}</td>
        /// <td>{@code "'\\''"}</td>
        /// </tr>
        /// <tr>
        /// <td>{@code ID : [A-Z]+;}</td>
        /// <td>n/a</td>
        /// <td>{@code null}</td>
        /// </tr>
        /// </table>
        /// </remarks>
        /// <param name="tokenType">The token type.</param>
        /// <returns>
        /// The string literal associated with the specified token type, or
        /// <code>null</code> if no string literal is associated with the type.
        /// </returns>
        [return: Nullable]
        string GetLiteralName(int tokenType);

        /// <summary>
        /// Gets the symbolic name associated with a token type.
        /// The string returned by this method, when not <code>null</code>, can be
        /// used unaltered in a parser grammar to represent this token type.
        /// <p>
        /// This method supports token types defined by any of the following
        /// methods:
        /// <ul>
        /// <li>Tokens created by lexer rules.</li>
        /// <li>Tokens defined in a <code>tokens{}</code> block in a lexer or parser
        /// grammar.</li>
        /// <li>The implicitly defined {@code EOF} token, which has the token type
        /// <seealso cref="Antlr4.Runtime.TokenConstants#Eof"/>
        /// .</li>
        /// </ul>
        /// <p>
        /// The following table shows examples of lexer rules and the literal
        /// names assigned to the corresponding token types.
        /// <table>
        /// <tr>
        /// <th>Rule</th>
        /// <th>Symbolic Name</th>
        /// </tr>
        /// <tr>
        /// <td>{@code THIS : 'this';}</td>
        /// <td>{@code THIS}</td>
        /// </tr>
        /// <tr>
        /// <td>{@code SQUOTE : '\'';}</td>
        /// <td>{@code SQUOTE}</td>
        /// </tr>
        /// <tr>
        /// <td>{@code ID : [A-Z]+;}</td>
        /// <td>{@code ID}</td>
        /// </tr>
        /// </table>
        /// </remarks>
        /// <param name="tokenType">The token type.</param>
        /// <returns>
        /// The symbolic name associated with the specified token type, or
        /// <code>null</code> if no symbolic name is associated with the type.
        /// </returns>
        [return: Nullable]
        string GetSymbolicName(int tokenType);

        /// <summary>
        /// Gets the display name of a token type.
        /// </summary>
        /// <remarks>
        /// Gets the display name of a token type.
        /// <p>
        /// ANTLR provides a default implementation of this method, but
        /// applications are free to override the behavior in any manner which makes
        /// sense for the application. The default implementation returns the first
        /// result from the following list which produces a non-<code>null</code>
        /// result.
        /// <ol>
        /// <li>The result of
        /// <seealso cref="GetLiteralName(int)">GetLiteralName(int)</seealso>
        /// </li>
        /// <li>The result of
        /// <seealso cref="GetSymbolicName(int)">GetSymbolicName(int)</seealso>
        /// </li>
        /// <li>The result of
        /// <seealso cref="int.ToString()">int.ToString()</seealso>
        /// </li>
        /// </ol>
        /// </remarks>
        /// <param name="tokenType">The token type.</param>
        /// <returns>
        /// The display name of the token type, for use in error reporting or
        /// other user-visible messages which reference specific token types.
        /// </returns>
        [return: NotNull]
        string GetDisplayName(int tokenType);
    }
}
