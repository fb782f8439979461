/*
 * Shared stream constants for the end of input and for an unnamed source.
 */
namespace Antlr4.Runtime
{
    public static class IntStreamConstants
    {
        public const int Eof = -1;

        public const string UnknownSourceName = "<unknown>";
    }
}
