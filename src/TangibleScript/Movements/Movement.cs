namespace TangibleScript.Movements
{
    /// <summary>
    /// A single movement of a tangible object. The scripts' turns and the pieces' rotations are
    /// the same values: RotateRight raises the heading by 45° (counter-clockwise), as TurnLeft does.
    /// </summary>
    public enum Movement
    {
        MoveForward,
        MoveBackward,
        TurnLeft,
        TurnRight,
        MoveBackwards = MoveBackward,
        RotateRight = TurnLeft,
        RotateLeft = TurnRight
    }
}
