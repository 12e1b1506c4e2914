/*
 * Contract for foliage painters: a history prefix, instruction text and suitable filter types, a
 * paint call on a terrain, and the resource flags to keep for history given the same args.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Meltaza.Griffin.PaintTool
{
    public interface IGFoliagePainter
    {
        string HistoryPrefix { get; }
        string Instruction { get; }
        List<Type> SuitableFilterTypes { get; }
        void Paint(GStylizedTerrain terrain, GFoliagePainterArgs args);
        List<GTerrainResourceFlag> GetResourceFlagForHistory(GFoliagePainterArgs args);
    } // end of interface IGFoliagePainter
} // end of namespace Meltaza.Griffin.PaintTool
