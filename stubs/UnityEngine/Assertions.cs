// Stand-in for the Unity engine: UnityEngine.Assertions (a failed assertion throws).
using System;

namespace UnityEngine.Assertions
{
    public static class Assert
    {
        public static void IsTrue(bool condition) { if (!condition) throw new AssertionException("Assertion failed. Value was False"); }
        public static void IsTrue(bool condition, string message) { if (!condition) throw new AssertionException(message); }
    }
    public class AssertionException : Exception { public AssertionException(string message) : base(message) { } }
}
