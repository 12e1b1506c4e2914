/*
 * Names six terrain resource kinds as plain values zero to five, not bit flags.
 */
using UnityEngine;

namespace Meltaza.Griffin
{
    public enum GTerrainResourceFlag
    {
        HeightMap,
        AlbedoMap,
        MetallicMap,
        SplatControlMaps,
        TreeInstances,
        GrassInstances
    }
} // end of namespace Meltaza.Griffin
