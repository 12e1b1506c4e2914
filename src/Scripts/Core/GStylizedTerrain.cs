using UnityEngine;

namespace Meltaza.Griffin
{
    public class GStylizedTerrain : MonoBehaviour
    {
    } // end of class GStylizedTerrain
} // end of namespace Meltaza.Griffin
