/*
 * Contract for texture painters, like the foliage one without filter types: history prefix,
 * instruction text, a paint call, and resource flags for history per args.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Meltaza.Griffin.PaintTool
{
    public interface IGTexturePainter
    {
        string HistoryPrefix { get; }
        string Instruction { get; }
        void Paint(GStylizedTerrain terrain, GTexturePainterArgs args);
        List<GTerrainResourceFlag> GetResourceFlagForHistory(GTexturePainterArgs args);
    } // end of interface IGTexturePainter
} // end of namespace Meltaza.Griffin.PaintTool
