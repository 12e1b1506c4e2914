namespace Meltaza.Griffin
{
    /// <summary>
    /// Builtin is zero, so an unset value reads as Builtin.
    /// </summary>
    public enum GRenderPipelineType
    {
        Builtin,
        Lightweight,
        Universal
    }
} // end of namespace Meltaza.Griffin
