// Stand-in for UnityEngine.Joint and SpringJoint: joint components; with no simulation they hold nothing here.
namespace UnityEngine
{
    public class Joint : Component
    {
    }

    public class SpringJoint : Joint
    {
    }
}
