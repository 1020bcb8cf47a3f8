/*
 * Forwards On and Off to each member in list order; members are OnOffBase themselves, so groups
 * nest and one call switches a whole tree.
 */
using System.Collections.Generic;
using UnityEngine;

namespace InHouse.UILibrary.Runtime.OnOff
{
    /// <summary>
    /// Switches all of its members on or off together.
    /// </summary>
    public class OnOffGroup : OnOffBase
    {
        /// <summary>
        /// With no members, On and Off do nothing.
        /// </summary>
        [SerializeField] private List<OnOffBase> members = new List<OnOffBase>();

        public override void On()
        {
            foreach (OnOffBase member in members)
            {
                member.On();
            }
        }

        public override void Off()
        {
            foreach (OnOffBase member in members)
            {
                member.Off();
            }
        }
    }
}
