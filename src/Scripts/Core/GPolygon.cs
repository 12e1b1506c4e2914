namespace Meltaza.Griffin
{
    public struct GPolygon
    {
    } // end of struct GPolygon
} // end of namespace Meltaza.Griffin
