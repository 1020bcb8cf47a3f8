using UnityEngine;

namespace InHouse.UILibrary.Runtime.OnOff
{
    /// <summary>
    /// Something in the UI that can be switched on and off.
    /// </summary>
    public abstract class OnOffBase : MonoBehaviour
    {
        public abstract void On();

        public abstract void Off();

        public void OnOff(bool on)
        {
            if (on)
            {
                On();
            }
            else
            {
                Off();
            }
        }
    }
}
