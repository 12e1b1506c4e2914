namespace Meltaza.Griffin.BillboardTool
{
    /// <summary>
    /// Atlas is zero, so it is the default render mode.
    /// </summary>
    public enum GBillboardRenderMode
    {
        Atlas,
        Normal,
        Flipbook
    }
} // end of namespace Meltaza.Griffin.BillboardTool
