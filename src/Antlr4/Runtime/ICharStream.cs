namespace Antlr4.Runtime
{
    using System;
    using Antlr4.Runtime.Misc;

    /// <summary>A source of characters for an ANTLR lexer.</summary>
    /// <remarks>A source of characters for an ANTLR lexer.</remarks>
    public interface ICharStream : IIntStream
    {
        /// <exception cref="System.ArgumentNullException">if <code>interval</code> is <code>null</code></exception>
        [return: NotNull]
        string GetText(Interval interval);
    }
}
