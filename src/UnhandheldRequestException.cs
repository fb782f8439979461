/*
 * Exception thrown by RequestHandlerChain.Handle when no handler accepts a request.
 */
using System;

public class UnhandheldRequestException : Exception
{
    public UnhandheldRequestException(string message) : base(message)
    {
    }
}
