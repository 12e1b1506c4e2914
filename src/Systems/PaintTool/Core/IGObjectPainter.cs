using System;
using System.Collections.Generic;

namespace Meltaza.Griffin.PaintTool
{
    /// <summary>
    /// Has no HistoryPrefix or GetResourceFlagForHistory, unlike the other painters.
    /// </summary>
    public interface IGObjectPainter
    {
        string Instruction { get; }
        List<Type> SuitableFilterTypes { get; }
        void Paint(GStylizedTerrain terrain, GObjectPainterArgs args);
    } // end of interface IGObjectPainter
} // end of namespace Meltaza.Griffin.PaintTool
