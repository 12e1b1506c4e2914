/*
 * Declares option sets for texturing model, polygon distribution, lighting model, shading system
 * and splat layout; values are implicit, so reordering members changes their integer values.
 */
using UnityEngine;

namespace Meltaza.Griffin
{
    public enum GTexturingModel
    {
        GradientLookup,
        ColorMap,
        Splat,
        VertexColor
    }

    public enum GPolygonDistributionMode
    {
        Dynamic,
        Uniform
    }

    public enum GLightingModel
    {
        PBR,
        Lambert,
        BlinnPhong
    }

    public enum GShadingSystem
    {
        Polaris
    }

    public enum GSplatsModel
    {
        Splats4,
        Splats4Normals4,
        Splats8
    }
} // end of namespace Meltaza.Griffin
