/*
 * Holds four screen points treated as a square and derives its center and orientation from them.
 * Center is the plain average of the vertices. The rotation helpers measure the angle from the
 * center to a chosen vertex against the +x axis with MathUtil.SignedAngle, then add 45.
 * RightmostVertex reorders Vertices in place, so code relying on vertex order must read it before
 * that property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Square
{
    /// <summary>
    /// The list of the 4 vertices of the square
    /// </summary>
    public List<Vector2> Vertices;

    /// <summary>
    /// Instanciate a square based on a collection of 4 points on the screen
    /// </summary>
    /// <param name="vertices"></param>
    /// <exception cref="Exception">Exception if vertices count is different from 4</exception>
    public Square(ICollection<Vector2> vertices)
    {
        // Only the count is checked; the points are not tested for equal sides or right angles
        // here.
        if (vertices.Count != 4)
        {
            throw new Exception("A square must be composed of exactly 4 vertices");
        }
        // ToList builds a new list, so sorting Vertices later leaves the caller's collection
        // untouched.
        Vertices = vertices.ToList();
    }

    /// <summary>
    /// Square's center
    /// </summary>
    /// <value>The center.</value>
    public Vector2 Center
    {
        get
        {
            Vector2 center = Vector2.zero;
            Vertices.ForEach(vertex => center += vertex);
            // e.g. (0,0),(2,0),(0,2),(2,2) sum to (4,4), giving a center of (1,1).
            return center / 4;
        }
    }

    public Vector2 RightmostVertex
    {
        get
        {
            // Sorts the shared Vertices list ascending by x in place, and the list stays in that
            // order after the read.
            Vertices.Sort(delegate(Vector2 vertexA, Vector2 vertexB)
            {
                return vertexA.x.CompareTo(vertexB.x);
            });
            return Vertices.Last();
        }
    }

    public int GetClosestRotation(int previousRotation)
    {
        // e.g. previousRotation 90 looks for the vertex nearest 45 degrees; if it lies at 44.3
        // degrees from the center, the result is 44+45 = 89.
        var closestVertexToRotation = GetVertexClosestToRotation(previousRotation - 45);
        return Mathf.RoundToInt(MathUtil.SignedAngle(Vector2.right, closestVertexToRotation - Center)) + 45;
    }

    public Vector2 GetVertexClosestToRotation(float rotation)
    {
        var center = Center;
        var closestVertex = Vertices.First();
        foreach (Vector2 vertex in Vertices.Skip(1))
        {
            float currentAngle = MathUtil.SignedAngle(Vector2.right, vertex - center);
            float closestAngle = MathUtil.SignedAngle(Vector2.right, closestVertex - center);
            // DeltaAngle wraps the difference into -180..180, so 350 and 10 count as 20 apart;
            // strict < keeps the earlier vertex on ties.
            if (Mathf.Abs(Mathf.DeltaAngle(rotation, currentAngle)) < Mathf.Abs(Mathf.DeltaAngle(rotation, closestAngle)))
            {
                closestVertex = vertex;
            }
        }
        return closestVertex;
    }

    public float RightMostRotation
    {
        get
        {
            // Floor, not rounding: an angle of 44.9 gives 44+45 = 89.
            return Mathf.Floor(MathUtil.SignedAngle(Vector2.right, RightmostVertex - Center)) + 45;
        }
    }
}
