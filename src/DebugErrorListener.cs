using Antlr4.Runtime;

public class DebugErrorListener<T> : IAntlrErrorListener<T>
{
    /// <summary>
    /// Overriden method of IAntlrErrorListener. Catch a SyntaxError to throw 
    /// a C# SyntaxError excption.
    /// </summary>

	public void SyntaxError(IRecognizer recognizer, T offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
	{

		// Throwing here stops parsing at the first syntax error, with line and column appended to
		// the message.
		throw new SyntaxError(msg + "\t[line " + line + ", column " + charPositionInLine + "]");
	}
}
