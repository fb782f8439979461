/*
 * Draws short-lived debug shapes in the scene: lines, points, squares and crosses. Each shape is
 * built from new objects that are destroyed after Time.fixedDeltaTime seconds, so a caller must
 * redraw every step to keep a shape visible. Squares and crosses are made of four DrawLine calls,
 * and points are clones of a prefab loaded once by the static constructor.
 */
using UnityEngine;
using System;

public class VisualDebug
{
    private static GameObject _pathConnectorPrefab;

    static VisualDebug()
    {
        // Resources.Load searches the Resources folders, and the as cast gives null when no
        // GameObject is found at that path.
        _pathConnectorPrefab = Resources.Load("Prefabs/PathConnector") as GameObject;
    }

    public static void DrawLine(Vector3 start, Vector3 end)
    {
        DrawLine(start, end, Color.white, 0.02f);
    }

    public static void DrawLine(Vector3 start, Vector3 end, Color lineColor, float thickness = 0.02f)
    {
        var lineGO = new GameObject();
        var line = lineGO.AddComponent<LineRenderer>();

        // World space makes start and end scene coordinates, independent of the new GameObject's
        // transform.
        line.useWorldSpace = true;
        line.SetVertexCount(2);
        line.SetWidth(thickness, thickness);
        var vectors = new[] { start, end };
        line.SetPositions(vectors);
        // Each line gets its own material so lines can differ in colour, and this material is
        // destroyed on its own below with the same delay.
        var material = new Material(Shader.Find("Sprites/Default"));
        material.color = lineColor;
        line.material = material;

        // Destroyed after one fixed step, for example 0.02 s at Unity's default physics rate.
        UnityEngine.Object.Destroy(lineGO, Time.fixedDeltaTime);
        UnityEngine.Object.Destroy(material, Time.fixedDeltaTime);
    }

    public static void DrawPoint(Vector3 point)
    {
        DrawPoint(point, Color.white, 0.2f);
    }

    public static void DrawPoint(Vector3 pointPosition, Color color, float size = 0.2f)
    {
        var pointGO = UnityEngine.Object.Instantiate(_pathConnectorPrefab) as GameObject;
        pointGO.transform.position = pointPosition;
        pointGO.name = "Visual Debug Point";

        pointGO.GetComponent<SpriteRenderer>().material.color = color;
        // Only x and y are scaled by size, because this Vector3 constructor leaves z at 0.
        pointGO.transform.localScale = new Vector3(size, size);
        UnityEngine.Object.Destroy(pointGO, Time.fixedDeltaTime);
    }

    public static void DrawSquare(Vector3 center, float size)
    {
        DrawSquare(center, size, Color.white, 0.02f);
    }

    public static void DrawSquare(Vector3 center, float size, Color squareColor, float thickness = 0.02f)
    {
        // For example, center (0,0) and size 2 put the corners at (±1,±1).
        float positiveCenterOffset = (size / 2);
        float negativeCenterOffset = (size / -2);
        Vector3 bottomLeft = center + new Vector3(negativeCenterOffset, negativeCenterOffset);
        Vector3 bottomRight = center + new Vector3(positiveCenterOffset, negativeCenterOffset);
        Vector3 topLeft = center + new Vector3(negativeCenterOffset, positiveCenterOffset);
        Vector3 topRight = center + new Vector3(positiveCenterOffset, positiveCenterOffset);

        // The four edges are drawn in order around the perimeter.
        DrawLine(bottomLeft, bottomRight, squareColor, thickness);
        DrawLine(bottomRight, topRight, squareColor, thickness);
        DrawLine(topRight, topLeft, squareColor, thickness);
        DrawLine(topLeft, bottomLeft, squareColor, thickness);
    }

    public static void DrawCross(Vector3 center)
    {
        DrawCross(center, Color.white);
    }

    public static void DrawCross(Vector3 center, Color crossColor, float crossSize = 1.0f, float crossThickness = 0.02f, float rotation = 0)
    {
        //This function draws a cross around a point with arbitrary size and direction.
        float distanceFromCenter = crossSize / 2.0f;
        // Each arm is half of crossSize, so a crossSize of 1 spans 1 unit from end to end.
        Vector3 verticalToCenter = new Vector3(0, distanceFromCenter);
        Vector3 horizontalToCenter = new Vector3(distanceFromCenter, 0);

        Quaternion rotationQuaternion = Quaternion.Euler(0, 0, rotation);

        // Each arm runs from the center to an endpoint that MathUtil.RotateAroundPoint turns by
        // rotation degrees about z.
        DrawLine(center, MathUtil.RotateAroundPoint(center + verticalToCenter, center, rotationQuaternion), crossColor, crossThickness);
        DrawLine(center, MathUtil.RotateAroundPoint(center - verticalToCenter, center, rotationQuaternion), crossColor, crossThickness);
        DrawLine(center, MathUtil.RotateAroundPoint(center + horizontalToCenter, center, rotationQuaternion), crossColor, crossThickness);
        DrawLine(center, MathUtil.RotateAroundPoint(center - horizontalToCenter, center, rotationQuaternion), crossColor, crossThickness);
    }
}
