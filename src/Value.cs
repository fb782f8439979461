/// <summary>
///     Wraps a value with a weak type attached.
/// </summary>
public class Value
{
    /// <summary>
    /// Wraps a fresh object that is equal only to itself, so Void never compares equal to any other
    /// script value.
    /// </summary>
    public static readonly Value Void = new Value(new object());
    private readonly object _value;

    public Value(object value)
    {
        _value = value;
    }

    /// <summary>
    /// A mismatched type throws InvalidCastException, which the evaluator's visit methods catch and
    /// report as script errors.
    /// </summary>
    public T As<T>()
    {
        return (T) _value;
    }

    public bool Is<T>()
    {
        return (_value is T);
    }

    public override bool Equals(object other)
    {
        Value value = other as Value;
        return (value != null) && value._value.Equals(_value);
    }

    public override int GetHashCode()
    {
        return _value.GetHashCode();
    }

    public override string ToString()
    {
        return _value.ToString();
    }
}
