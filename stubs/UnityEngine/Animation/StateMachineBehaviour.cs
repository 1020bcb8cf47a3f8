// Stand-in for UnityEngine.StateMachineBehaviour: a script on an animator state, told when the Animator leaves that state.
namespace UnityEngine
{
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
        }
    }
}
