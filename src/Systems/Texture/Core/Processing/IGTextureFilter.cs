/*
 * Contract for a filter applied to a render texture with its parameters.
 */
using UnityEngine;

namespace Meltaza.Griffin.TextureTool
{
    public interface IGTextureFilter
    {
        void Apply(RenderTexture targetRt, GTextureFilterParams param);
    }
} // end of namespace Meltaza.Griffin.TextureTool
