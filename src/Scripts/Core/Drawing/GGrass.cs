namespace Meltaza.Griffin
{
    /// <summary>
    /// Quad has value zero, so it is the default for unset fields.
    /// </summary>
    public enum GGrassShape
    {
        Quad,
        Cross,
        TriCross,
        DetailObject,
        CustomMesh
    }
} // end of namespace Meltaza.Griffin
