/*
 * Declares the painting modes for texture, object and foliage painters, plus the action and mouse
 * event kinds. Each set numbers its members from zero, and Custom is the last member in three of
 * them.
 */
using UnityEngine;

namespace Meltaza.Griffin.PaintTool
{
    public enum GTexturePaintingMode
    {
        Elevation,
        HeightSampling,
        Terrace,
        Remap,
        Noise,
        SubDivision,
        Visibility,
        Albedo,
        Metallic,
        Smoothness,
        Splat,
        Custom
    }

    public enum GObjectPaintingMode
    {
        Spawn,
        Scale,
        Custom
    }

    public enum GFoliagePaintingMode
    {
        PaintTree,
        ScaleTree,
        PaintGrass,
        ScaleGrass,
        Custom
    }

    public enum GPainterActionType
    {
        Normal,
        Negative,
        Alternative
    }

    public enum GPainterMouseEventType
    {
        Down,
        Drag,
        Up
    }
} // end of namespace Meltaza.Griffin.PaintTool
