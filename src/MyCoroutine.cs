/*
 * Coroutine helper that waits for unscaled real time, so it still finishes while Time.timeScale is
 * 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class MyCoroutine
{
    public static IEnumerator WaitForRealSeconds(float time)
    {
        float start = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup < start + time)
        {
            yield return null;
        }
    }
}
