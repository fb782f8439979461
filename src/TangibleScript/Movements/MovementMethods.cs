using System;

namespace TangibleScript.Movements
{
    /// <summary>
    /// Represents a movement for a tangible object.
    /// </summary>
    public static class MovementMethods
    {
        /// <summary>
        /// Returns the reverse movement of the deemed movement.
        /// </summary>
        /// <param name="movement">The origin movement</param>
        /// <returns>The reverse movement</returns>
        public static Movement Reverse(this Movement movement)
        {
            // Each movement maps to its opposite, so applying Reverse twice returns the original.
            // Any value outside the four throws ArgumentOutOfRangeException.
            switch (movement)
            {
                case Movement.TurnRight:
                    return Movement.TurnLeft;
                case Movement.TurnLeft:
                    return Movement.TurnRight;
                case Movement.MoveForward:
                    return Movement.MoveBackward;
                case Movement.MoveBackward:
                    return Movement.MoveForward;
                default:
                    throw new ArgumentOutOfRangeException(nameof(movement), movement, null);
            }
        }
    }
}
