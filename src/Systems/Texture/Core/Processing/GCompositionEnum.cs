/*
 * Declares blend data sources, eight blend operations and four image file extensions; the trailing
 * comma after TGA is allowed and adds no member.
 */
namespace Meltaza.Griffin.TextureTool
{
    public enum GBlendDataSource
    {
        Texture,
        Number,
        Vector
    }

    public enum GBlendOperation
    {
        Add,
        Subtract,
        Multiply,
        Divide,
        Min,
        Max,
        Different,
        Lerp
    }

    public enum GImageFileExtension
    {
        PNG,
        JPG,
        EXR,
        TGA,
    }
} // end of namespace Meltaza.Griffin.TextureTool
