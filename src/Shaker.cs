/*
 * Shakes the object along x for Duration seconds, with the shake dying out over the last quarter,
 * then puts it back where it started.
 */
using System.Collections;
using UnityEngine;

public class Shaker : MonoBehaviour
{
    public float Duration;
    public float Magnitude;

    public void Shake()
    {
        StartCoroutine(ShakeCoroutine());
    }

    private IEnumerator ShakeCoroutine()
    {
        var elapsed = 0f;
        // Captured once when the shake starts. The object is returned here at the end, so any
        // movement made during the shake is undone.
        var originalPos = transform.position;

        while (elapsed < Duration)
        {
            elapsed += Time.deltaTime;
            var percentComplete = elapsed / Duration;
            // The damper is 1 up to 75% of Duration, then falls linearly to 0. Example: at 87.5%
            // it is 4 * 0.875 - 3 = 0.5, so it is 1 - 0.5 = 0.5.
            var damper = (1f - Mathf.Clamp((4 * percentComplete) - 3, 0, 1));
            var x = Random.value * 2f - 1f;
            x *= Magnitude * damper;

            transform.position = new Vector3(originalPos.x + x, originalPos.y, originalPos.z);
            yield return null;
        }

        // Restores the exact start position after the last random offset.
        transform.position = originalPos;
    }
}
