// Stand-in for UnityEngine.Behaviour: a component that can be enabled and disabled.
namespace UnityEngine
{
    public partial class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue == value)
                {
                    return;
                }
                enabledValue = value;
                EnabledChanged();
            }
        }

        public bool isActiveAndEnabled
        {
            get
            {
                MonoBehaviour script = this as MonoBehaviour;
                if ((object)script != null)
                {
                    return script.onEnableSent;
                }
                return enabledValue && !isDestroyed && (object)ownerObject != null && ownerObject.IsLive;
            }
        }

        internal virtual void EnabledChanged()
        {
        }
    }
}
