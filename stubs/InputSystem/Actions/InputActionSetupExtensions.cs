// Stand-in for UnityEngine.InputSystem.InputActionSetupExtensions: adding, changing and erasing an action's bindings.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public static class InputActionSetupExtensions
    {
        public static BindingSyntax AddBinding(this InputAction action, string path, string interactions = null, string processors = null, string groups = null)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            InputBinding binding = new InputBinding(path, action.name, groups, processors, interactions);
            binding.m_Id = Guid.NewGuid().ToString();
            List<InputBinding> list = new List<InputBinding>(action.m_Bindings);
            list.Add(binding);
            action.m_Bindings = list.ToArray();
            action.BindingsChanged();
            return new BindingSyntax(action, list.Count - 1);
        }

        public static BindingSyntax ChangeBinding(this InputAction action, int index)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }
            if (index < 0 || index >= action.m_Bindings.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return new BindingSyntax(action, index);
        }

        public struct BindingSyntax
        {
            private readonly InputAction m_Action;
            private readonly int m_BindingIndex;

            internal BindingSyntax(InputAction action, int bindingIndex)
            {
                m_Action = action;
                m_BindingIndex = bindingIndex;
            }

            public bool valid
            {
                get { return m_Action != null && m_BindingIndex >= 0 && m_BindingIndex < m_Action.m_Bindings.Length; }
            }

            public int bindingIndex
            {
                get { return m_BindingIndex; }
            }

            // Removes the binding (a composite with all its parts).
            public void Erase()
            {
                if (!valid)
                {
                    throw new InvalidOperationException("The binding accessor is not valid.");
                }
                List<InputBinding> list = new List<InputBinding>(m_Action.m_Bindings);
                int count = 1;
                if (list[m_BindingIndex].isComposite)
                {
                    while (m_BindingIndex + count < list.Count && list[m_BindingIndex + count].isPartOfComposite)
                    {
                        count++;
                    }
                }
                list.RemoveRange(m_BindingIndex, count);
                m_Action.m_Bindings = list.ToArray();
                m_Action.BindingsChanged();
            }
        }
    }
}
