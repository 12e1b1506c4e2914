/*
 * Seven stamp blend operations, numbered zero to six in order.
 */
namespace Meltaza.Griffin.StampTool
{
    public enum GStampOperation
    {
        Add,
        Subtract,
        ReverseSubtract,
        Max,
        Min,
        Lerp,
        Different
    }
} // end of namespace Meltaza.Griffin.StampTool
