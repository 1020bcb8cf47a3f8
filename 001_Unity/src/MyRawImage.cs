/*
 * Shows an RTScaler's render texture on this object's RawImage, searching the scene for an
 * RTScaler when none is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyRawImage : MonoBehaviour
{
    [SerializeField]
    private RTScaler rtScaler;

    private void Awake()
    {
        if (rtScaler == null)
        {
            rtScaler = FindObjectOfType<RTScaler>();
        }
    }

    /// <summary>
    /// Start searches again in case none existed at Awake; if one is still missing, the texture is
    /// left unset.
    /// </summary>
    void Start()
    {
        if (rtScaler == null)
        {
            rtScaler = FindObjectOfType<RTScaler>();

            if (rtScaler)
            {
                GetComponent<RawImage>().texture = rtScaler.RT;
            }
        }
        else
        {
            GetComponent<RawImage>().texture = rtScaler.RT;    
        }
    }
}
