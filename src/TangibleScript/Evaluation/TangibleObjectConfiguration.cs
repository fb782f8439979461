/*
 * Holds one object's starting cell, rotation in degrees and display color as read by
 * GridConfiguration; the simulator copies the position and rotation to seed its grid.
 */
using UnityEngine;

namespace TangibleScript.Evaluation
{
    /// <summary>
    ///     Represents an tangible object in its initial state.
    /// </summary>
    public class TangibleObjectConfiguration
    {
        public Color Color;
        public int PositionX;
        public int PositionY;
        public int Rotation;

        public TangibleObjectConfiguration(int positionX, int positionY, int rotation, Color color)
        {
            PositionX = positionX;
            PositionY = positionY;
            Rotation = rotation;
            Color = color;
        }
    }
}
