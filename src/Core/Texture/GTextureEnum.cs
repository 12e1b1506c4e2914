/*
 * Defines two option sets, eight texture generation modes and five filter types, each numbered
 * implicitly from zero in declaration order.
 */
namespace Meltaza.Griffin.TextureTool
{
    public enum GTextureGenerationMode
    {
        HeightMap,
        HeightMapFromMesh,
        NormalMap,
        SteepnessMap,
        NoiseMap,
        ColorMap,
        BlendMap,
        FoliageDistributionMap
    }

    public enum GTextureFilterType
    {
        Curve,
        Blur,
        Invert,
        Step,
        Warp
    }
} // end of namespace Meltaza.Griffin.TextureTool
