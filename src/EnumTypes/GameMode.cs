namespace EnumTypes
{
    /// <summary>
    ///     Game modes.
    /// </summary>
    public enum GameMode
    {
        /// <summary>
        /// Available game modes; how each one behaves is defined by the code that reads the value.
        /// </summary>
        Permissif,
        StepByStep,
        Automatic,
        Free
    }
}
