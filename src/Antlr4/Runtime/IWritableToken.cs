/*
 * Adds setters to IToken for changing a token's text, type, position, channel and index.
 */
namespace Antlr4.Runtime
{
    public interface IWritableToken : IToken
    {
        string Text { set; }

        int Type { set; }

        int Line { set; }

        int Column { set; }

        int Channel { set; }

        int TokenIndex { set; }
    }
}
