/*
 * Option sets for normal maps: three modes and two spaces, each numbered from zero.
 */
namespace Meltaza.Griffin.TextureTool
{
    public enum GNormalMapMode
    {
        Sharp,
        Interpolated,
        PerPixel
    }

    public enum GNormalMapSpace
    {
        Local,
        Tangent
    }
} // end of namespace Meltaza.Griffin.TextureTool
