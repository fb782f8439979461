namespace EnumTypes
{
    /// <summary>
    ///     A handler to be called.
    /// </summary>
    public delegate bool Handler<in T>(T request);
}
