// Stand-in for the UnionAssets plug-in: the UnionAssets.FLE namespace the game imports (nothing of it is used).
namespace UnionAssets.FLE
{
    // An empty namespace is not kept in the assembly; this placeholder keeps `using UnionAssets.FLE;` valid.
    public static class Placeholder { }
}
