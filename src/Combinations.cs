/*
 * Builds every n-element combination of a list in index order by recursive backtracking; four
 * items with n of 2 give six arrays.
 */
using System.Collections.Generic;

public static class Combinations
{
    public static List<T[]> Choose<T>(this IList<T> array, int n)
    {
        List<T[]> allResults = new List<T[]>();
        _choose(array, n, 0, new T[n], allResults);
        return allResults;
    }

    private static void _choose<T>(IList<T> arr, int len, int startPosition, T[] result, ICollection<T[]> allResults)
    {
        if (len == 0)
        {
            // Cloned because later iterations overwrite the shared buffer.
            allResults.Add((T[])result.Clone());
            return;
        }
        for (int i = startPosition; i <= arr.Count - len; i++)
        {
            result[result.Length - len] = arr[i];
            _choose(arr, len - 1, i + 1, result, allResults);
        }
    }
}
