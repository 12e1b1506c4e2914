namespace Meltaza.Griffin
{
    public interface IGPolygonProcessor
    {
        /// <summary>
        /// Assigning to p updates the caller's variable, because it is passed by ref.
        /// </summary>
        void Process(GTerrainChunk chunk, ref GPolygon p);
    } // end of interface IGPolygonProcessor
} // end of namespace Meltaza.Griffin
