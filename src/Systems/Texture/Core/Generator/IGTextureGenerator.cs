using UnityEngine;

namespace Meltaza.Griffin.TextureTool
{
    public interface IGTextureGenerator
    {
        /// <summary>
        /// Output goes into targetRt, and nothing is returned.
        /// </summary>
        void Generate(RenderTexture targetRt);
    } // end of interface IGTextureGenerator
} // end of namespace Meltaza.Griffin.TextureTool
