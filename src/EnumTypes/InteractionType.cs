/*
 * Enumerates the three values an InteractionType setting can hold.
 */
namespace EnumTypes
{
    public enum InteractionType
    {
        ObjetsTangiblesOuClavier,
        UniquementTactile,
        UniquementSouris
    }
}
