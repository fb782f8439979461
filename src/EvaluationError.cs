using System;

/// <summary>
///     Raised when a syntax error is found in the program
/// </summary>
public class SyntaxError : Exception
{
    public SyntaxError(string message) : base(message)
    {
    }
}

/// <summary>
///     Raised when an error is found during the evaluation of the source program
/// </summary>
public class RuntimeError : Exception
{
    private readonly int _lineNumber;

    /// <summary>
    /// The line number is appended to Message, so "x is not defined" becomes "x is not
    /// defined\t[line 4]".
    /// </summary>
    public RuntimeError(string message, int lineNumber) : base(message)
    {
        _lineNumber = lineNumber;
    }

    public override string Message
    {
        get
        {
            return base.Message + "\t[line " + _lineNumber + "]";
        }
    }
}

/// <summary>
/// Raised while reading the settings file and carries no script line number.
/// </summary>
public class GridConfigurationError : Exception
{
    public GridConfigurationError(string message) : base(message)
    {
    }
}

public class NameError : RuntimeError
{
    public NameError(string message, int lineNumber) : base(message, lineNumber)
    {
    }
}

public class TypeError : RuntimeError
{
    public TypeError(string message, int lineNumber) : base(message, lineNumber)
    {
    }
}

public class ValueError : RuntimeError
{
    public ValueError(string message, int lineNumber) : base(message, lineNumber)
    {
    }
}
