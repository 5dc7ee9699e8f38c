// Stand-in for the Unity engine: UnityEngine.Assertions (a failed assertion throws).
using System;

namespace UnityEngine.Assertions
{
    public static class Assert
    {
    }
    public class AssertionException : Exception { public AssertionException(string message) : base(message) { } }
}
