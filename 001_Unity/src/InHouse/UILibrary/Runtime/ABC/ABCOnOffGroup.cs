using InHouse.UILibrary.Runtime.OnOff;
using UnityEngine;

namespace InHouse.UILibrary.Runtime.ABC
{
    /// <summary>
    /// Three looks of which one is on at a time.
    /// </summary>
    public class ABCOnOffGroup : MonoBehaviour
    {
        [SerializeField] private OnOffBase a;
        [SerializeField] private OnOffBase b;
        [SerializeField] private OnOffBase c;

        public void SetType(ABCType type)
        {
            a.OnOff(type == ABCType.A);
            b.OnOff(type == ABCType.B);
            c.OnOff(type == ABCType.C);
        }
    }
}
