namespace Meltaza.Griffin.StampTool
{
    /// <summary>
    /// AlbedoMetallicSmoothness is zero, so it is the default channel.
    /// </summary>
    public enum GTextureStampChannel
    {
        AlbedoMetallicSmoothness,
        Splat
    }
} // end of namespace Meltaza.Griffin.StampTool
