/*
 * Negative token-type codes, kept distinct from the -1 Eof value in IntStreamConstants.
 */
namespace Antlr4.Runtime
{
    public static class TokenTypes
    {
        public const int More = -2;

        public const int Skip = -3;
    }
}
