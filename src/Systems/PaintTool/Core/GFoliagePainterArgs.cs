namespace Meltaza.Griffin.PaintTool
{
    public struct GFoliagePainterArgs
    {
    } // end of struct GFoliagePainterArgs
} // end of namespace Meltaza.Griffin.PaintTool
