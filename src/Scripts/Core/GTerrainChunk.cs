using UnityEngine;

namespace Meltaza.Griffin
{
    public class GTerrainChunk : MonoBehaviour
    {
    } // end of class GTerrainChunk
} // end of namespace Meltaza.Griffin
