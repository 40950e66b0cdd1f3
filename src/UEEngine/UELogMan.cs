/*
 * Passes error messages to Unity's Debug.LogError.
 */
using UnityEngine;

namespace UEEngine
{
    public static class UELogMan
    {
        public static void LogError(string message)
        {
            Debug.LogError(message);
        }
    }
}
