using System.Collections.Generic;
using UnityEngine;

namespace InHouse.UILibrary.Runtime.OnOff
{
    /// <summary>
    /// Shows its target objects when on and hides them when off.
    /// </summary>
    public class OnOffGameObject : OnOffBase
    {
        [SerializeField] private List<GameObject> targets = new List<GameObject>();

        public override void On()
        {
            foreach (GameObject target in targets)
            {
                target.SetActive(true);
            }
        }

        public override void Off()
        {
            foreach (GameObject target in targets)
            {
                target.SetActive(false);
            }
        }
    }
}
