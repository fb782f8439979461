/*
 * Enumerates the three values an AideVisuelCodeType setting can take.
 */
namespace EnumTypes
{
    public enum AideVisuelCodeType
    {
        ActionsFaitesEtAFaire,

        ActionsFaites,

        Aucune
    }
}
