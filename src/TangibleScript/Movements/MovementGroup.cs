namespace TangibleScript.Movements
{
    /// <summary>
    /// Represents a group of movements of an object to be performed sequentially.
    /// </summary>
    public class MovementGroup
    {
        public Movement Movement;
        /// <summary>
        /// Defines the number of times the <see cref="Movement"/> must be performed.
        /// </summary>
        public int MovementCount;

        /// <summary>
        /// Stores the count as given. The simulator performs a move with a count of 0 as a single
        /// step.
        /// </summary>
        public MovementGroup(Movement movement, int movementCount)
        {
            MovementCount = movementCount;
            Movement = movement;
        }
    }
}
