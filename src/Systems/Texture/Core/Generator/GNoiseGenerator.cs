namespace Meltaza.Griffin.TextureTool
{
    /// <summary>
    /// Perlin is zero, so an unset noise type reads as Perlin.
    /// </summary>
    public enum GNoiseType
    {
        Perlin,
        Billow,
        Ridged,
        Voronoi,
        Value
    }
} // end of namespace Meltaza.Griffin.TextureTool
