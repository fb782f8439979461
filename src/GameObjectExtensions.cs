/*
 * Measures a GameObject by merging the world-space bounds of the Renderers that
 * GetComponentsInChildren returns for it and its children. Width and Height read the merged size.
 */
using System.Linq;
using UnityEngine;

public static class GameObjectExtensions
{
    public static Bounds Bounds(this GameObject gameObject)
    {
        var bounds = gameObject.GetComponentsInChildren<Renderer>().ToList().ConvertAll(input => input.bounds);

        if(bounds.Count == 0)
        {
            // With no renderer the result is a zero-size box at the origin, so Width and Height
            // return 0.
            return new Bounds();
        }

        var first = bounds.First();
        var totalBounds = new Bounds(first.center, first.size);

        bounds.Skip(1).ToList().ForEach(bound =>
        {
            totalBounds.Encapsulate(bound);
        });

        return totalBounds;
    }

    public static float Width(this GameObject gameObject)
    {
        return gameObject.Bounds().size.x;
    }

    public static float Height(this GameObject gameObject)
    {
        return gameObject.Bounds().size.y;
    }
}
