using UnityEngine;

/// <summary>
/// Short log calls.
/// </summary>
public static class D
{
    public static void error(string format, params object[] args)
    {
        Debug.LogError(string.Format(format, args));
    }
}
