/*
 * Lists the three states a game can be in.
 */
namespace EnumTypes
{
    public enum GameState
    {
        Playing,
        Failed,
        Succeed
    }
}
