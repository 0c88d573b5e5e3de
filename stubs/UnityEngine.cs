// Stand-in for the Unity engine, which is not on this machine and is not rebuilt: only the two
// types this library names (in SettleViewData), with no members, so that the library compiles.
namespace UnityEngine
{
    public struct Vector2
    {
    }

    public struct Vector3
    {
    }
}
