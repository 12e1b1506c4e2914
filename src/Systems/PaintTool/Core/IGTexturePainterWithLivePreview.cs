using UnityEngine;

namespace Meltaza.Griffin.PaintTool
{
    /// <summary>
    /// This is also independent of IGTexturePainter, although it takes the same args.
    /// </summary>
    public interface IGTexturePainterWithLivePreview
    {
        void Editor_DrawLivePreview(GStylizedTerrain terrain, GTexturePainterArgs args, Camera cam);
    } // end of interface IGTexturePainterWithLivePreview
} // end of namespace Meltaza.Griffin.PaintTool
