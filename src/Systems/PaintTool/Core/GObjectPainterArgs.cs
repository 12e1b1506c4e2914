namespace Meltaza.Griffin.PaintTool
{
    public struct GObjectPainterArgs
    {
    } // end of struct GObjectPainterArgs
} // end of namespace Meltaza.Griffin.PaintTool
