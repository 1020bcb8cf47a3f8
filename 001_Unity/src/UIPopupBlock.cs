/*
 * Shows or hides a blocking Image by toggling its GameObject through BlockStart and BlockStop.
 */
using UnityEngine.UI;
using UnityEngine;

public class UIPopupBlock : MonoBehaviour
{
    [SerializeField]
    private Image block;

    public void BlockStart()
    {
        block.gameObject.SetActive(true);
    }

    public void BlockStop()
    {
        block.gameObject.SetActive(false);
    }
}
