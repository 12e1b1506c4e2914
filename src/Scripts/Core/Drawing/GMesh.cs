using System;

namespace Meltaza.Griffin
{
    /// <summary>
    /// These are bit flags to combine with |. Zero means no channel is selected.
    /// </summary>
    [Flags]
    public enum GGeometryChannel
    {
        Texcoord = 1 << 0,
        Tangent = 1 << 1,
        VertexColor = 1 << 2
    }
} // end of namespace Meltaza.Griffin
