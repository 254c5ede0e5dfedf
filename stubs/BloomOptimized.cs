// Stand-in for Unity Standard Assets' BloomOptimized image effect: nothing is drawn here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class BloomOptimized : MonoBehaviour
    {
    }
}
