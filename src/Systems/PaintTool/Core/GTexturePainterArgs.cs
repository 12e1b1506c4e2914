namespace Meltaza.Griffin.PaintTool
{
    public struct GTexturePainterArgs
    {
    } // end of struct GTexturePainterArgs
} // end of namespace Meltaza.Griffin.PaintTool
