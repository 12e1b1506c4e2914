namespace Meltaza.Griffin.TextureTool
{
    public struct GTextureFilterParams
    {
    } // end of struct GTextureFilterParams
} // end of namespace Meltaza.Griffin.TextureTool
