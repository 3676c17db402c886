// Stand-in for the Spine runtime's animated renderer: the skeleton's alpha the scripts fade.
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        public float a = 1f;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public Spine.Skeleton skeleton = new Spine.Skeleton();
    }
}
