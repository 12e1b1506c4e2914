namespace Meltaza.Griffin
{
    /// <summary>
    /// Terrain is zero and therefore the default for unset fields.
    /// </summary>
    public enum GSnapMode
    {
        Terrain,
        World
    }
} // end of namespace Meltaza.Griffin
