namespace Meltaza.Griffin.DataTool
{
    /// <summary>
    /// The values are 0 and 1, not 8 and 16.
    /// </summary>
    public enum GBitDepth
    {
        Bit8,
        Bit16
    }
} // end of namespace Meltaza.Griffin.DataTool
