/*
 * Chain of responsibility. Handlers are tried in the order they were added, and the first one that
 * returns true for a request ends the search. When no handler accepts, Handle throws
 * UnhandheldRequestException with the request in the message.
 */
using EnumTypes;
using System.Linq;
using System.Collections.Generic;

public class RequestHandlerChain<T>
{
    private readonly List<Handler<T>> _handlers;

    public RequestHandlerChain(params Handler<T>[] handlers)
    {
        // Copies the given handlers into a new list, so handlers added later are appended after
        // them.
        _handlers = new List<Handler<T>>(handlers);
    }

    public void AddHandlers(params Handler<T>[] handlers)
    {
        _handlers.AddRange(handlers);
    }

    public void AddHandler(Handler<T> handler)
    {
        _handlers.Add(handler);
    }

    public void Handle(T request)
    {
        // FirstOrDefault stops at the first handler that returns true. Later handlers are never
        // called for that request, even if they would also accept it.
        var handler = _handlers.FirstOrDefault(handle => handle(request));
        if (handler == null)
            throw new UnhandheldRequestException("No handler accepted this request : " + request);
    }
}
