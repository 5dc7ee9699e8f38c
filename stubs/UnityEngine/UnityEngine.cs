// Stand-in for the Unity engine.
namespace UnityEngine { }
