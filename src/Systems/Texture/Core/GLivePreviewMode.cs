namespace Meltaza.Griffin.TextureTool
{
    /// <summary>
    /// ColorMap is 1 here but 5 in GTextureGenerationMode.
    /// </summary>
    public enum GLivePreviewMode
    {
        Mask,
        ColorMap,
        Geometry
    }
} // end of namespace Meltaza.Griffin.TextureTool
