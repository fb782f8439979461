namespace Antlr4.Runtime
{
    using Antlr4.Runtime.Misc;

    /// <summary>
    /// An
    /// <see cref="IIntStream">IIntStream</see>
    /// whose symbols are
    /// <see cref="IToken">IToken</see>
    /// instances.
    /// </summary>
    public interface ITokenStream : IIntStream
    {
        /// <summary>Get the <see cref="IToken">IToken</see> instance associated with the value returned by /// {
        ///     </summary>
        /// <remarks>
        /// Get the
        /// <see cref="IToken">IToken</see>
        /// instance associated with the value returned by
        /// <see cref="IIntStream.La(int)">IIntStream.La</see>
        /// .
        /// This method has the same pre- and post-conditions as
        /// <see cref="IIntStream.La(int)">IIntStream.La</see>
        /// . In addition, when the preconditions of
        /// <see cref="IIntStream.La(int)">IIntStream.La</see>
        /// are met, the return value is non-null.
        /// </remarks>
        /// <param name="k">The lookahead offset to pass to { @link #LT}.</param>
        [return: NotNull]
        IToken Lt(int k);

        /// <summary>Gets the <see cref="IToken">IToken</see> at the specified {@code index} in the stream.</summary>
        /// <remarks>Gets the <see cref="IToken">IToken</see> at the specified {@code index} in the stream.</remarks>
        /// <remarks>
        /// Gets the <see cref="IToken">IToken</see> at the specified {@code index} in the
        /// stream. When the preconditions of this method are met, the return value
        /// is non-null.
        /// <p>The preconditions for this method are the same as the preconditions
        /// of
        /// <see cref="IntStream.Seek(int)">IntStream.Seek</see>
        /// . If the behavior of
        /// {@code seek(index)} is unspecified for the current state and given
        /// {@code index}, then the behavior of this method is also unspecified.</p>
        /// <p>The symmetric method to this method is
        /// <see cref="Seek(int)">Seek</see>
        /// , which is
        /// different in that its return type is {@code void}, rather than
        /// <see cref="IToken">IToken</see>
        /// .</p>
        /// </remarks>
        /// <param name="i">The absolute index of the token to get.</param>
        [return: NotNull]
        IToken Get(int i);

        /// <summary>Gets the <see cref="ITokenSource">ITokenSource</see> which provides tokens for this stream.</summary>
        /// <remarks>Gets the <see cref="ITokenSource">ITokenSource</see> which provides tokens for this stream.</remarks>
        ITokenSource TokenSource { get; }

        /// <summary>Return the text of all tokens within the specified {@code interval}.</summary>
        /// <remarks>Return the text of all tokens within the specified {@code interval}.</remarks>
        /// <remarks>
        /// Return the text of all tokens within the specified {@code interval}. This
        /// method behaves like the following code (including potential exceptions
        /// for violating preconditions of
        /// <see cref="Get(int)">Get(int)</see>
        /// , but may be optimized by the
        /// specific implementation.
        /// <pre>
        /// TokenStream stream = ...;
        /// String text = "";
        /// for (int i = interval.a; i <= interval.b; i++) {
        /// text += stream.get(i).getText();
        /// }
        /// </pre>
        /// </remarks>
        /// <param name="interval">
        /// The interval of tokens within this stream to get text
        /// for.
        /// </param>
        /// <returns>The text of all tokens within the specified interval.</returns>
        /// <exception cref="System.ArgumentNullException">if {@code interval} is {@code null}</exception>
        [return: NotNull]
        string GetText(Interval interval);

        /// <summary>Return the text of all tokens in the stream.</summary>
        [return: NotNull]
        string GetText();

        /// <summary>Return the text of all tokens in the source interval of the specified context.</summary>
        /// <param name="ctx">The context providing the source interval of tokens to get text for.</param>
        [return: NotNull]
        string GetText(RuleContext ctx);

        /// <summary>Return the text of all tokens in this stream between <c>start</c> and <c>stop</c> (inclusive).</summary>
        /// <param name="start">The first token in the interval to get text for.</param>
        /// <param name="stop">The last token in the interval to get text for (inclusive).</param>
        [return: NotNull]
        string GetText(IToken start, IToken stop);
    }
}
