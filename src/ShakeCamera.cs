using System.Collections;
using UnityEngine;

/// <summary>
/// Extension coroutine that jitters a transform about its starting local position for t real
/// seconds, then puts it back.
/// </summary>
public static class ShakeCamera {
    public static IEnumerator ShakePo(this GameObject ca, Vector3 range, float t) {
        float rx = range.x;
        float ry = range.y;
        float rz = range.z;
        float sx = 1.0f;
        float sy = -1.0f;
        float sz = 1.0f;
        Vector3 curP = ca.transform.localPosition;
        float last_t = Time.realtimeSinceStartup;
        float cur_t = Time.realtimeSinceStartup;
        // Uses real time, so the shake still ends when Time.timeScale is zero.
        while (cur_t - last_t < t) {

            ca.transform.localPosition = new Vector3(curP.x + sx * range.x, curP.y + sy * range.y, curP.z + sz * range.z);
            cur_t = Time.realtimeSinceStartup;
            sx *= -1.0f;
            sy *= -1.0f;
            sz *= -1.0f;
            // Each step shrinks the offset by a tenth of the start range, so after 10 steps it is
            // zero and stays there.
            range = Vector3.MoveTowards(range, Vector3.zero, new Vector3(rx / 10.0f, ry / 10.0f, rz / 10.0f).magnitude);
            yield return new WaitForSecondsRealtime(0.02f);
        }


        yield return null;
        ca.transform.localPosition = curP;
    }
}
