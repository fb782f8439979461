/*
 * Stores the two endpoint positions of one drawn line segment so that PathRendererScript can find
 * that segment again by its ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LineContainerScript : MonoBehaviour 
{
    public IEnumerable<Vector3> Positions;
}
