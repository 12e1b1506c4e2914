namespace Meltaza.Griffin.PaintTool
{
    /// <summary>
    /// This is independent of IGTexturePainter, so a class must list both interfaces itself.
    /// </summary>
    public interface IGTexturePainterWithCustomParams
    {
        void Editor_DrawCustomParamsGUI();
    } // end of interface IGTexturePainterWithCustomParams
} // end of namespace Meltaza.Griffin.PaintTool
