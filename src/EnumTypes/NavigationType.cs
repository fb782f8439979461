/*
 * Enumerates the two NavigationType values, Progressif and Libre.
 */
namespace EnumTypes
{
    public enum NavigationType
    {
        Progressif,
        Libre
    }
}
