/*
 * Tells whether an Animator has a parameter with the given name by scanning its parameters one by
 * one.
 */
using UnityEngine;

namespace Antique.Utils.Extensions
{
    public static class AnimatorExtensions
    {
        public static bool HasParameter(this Animator animator, string name)
        {
            foreach (AnimatorControllerParameter parameter in animator.parameters)
            {
                // Exact, case-sensitive name match.
                if (parameter.name == name)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
