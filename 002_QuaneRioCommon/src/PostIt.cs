/*
 * Holds a note attached to a GameObject: a severity type, its memo text, whether to hide the icon,
 * and an optional URL. Set replaces the type and text at runtime.
 */
using UnityEngine;

using Sirenix.OdinInspector;

namespace QuaneRio.Common
{
  public class PostIt : MonoBehaviour
  {
    public enum Type
    {
      Memo,
      Warning,
      Error,
    }

    [SerializeField]
    private Type type;

    [Space]
    [Multiline]
    [SerializeField]
    private string memo = "메모";

    [SerializeField]
    private bool hideIcon;

    [SerializeField]
    private bool showUrl;
    [SerializeField]
    private string url;

    private void Reset()
    {
    }

    public void Set(Type type, string memo)
    {
      this.type = type;
      this.memo = memo;
    }

    /// <summary>
    /// Copies the memo into errorMessage and maps Warning or Error to the matching InfoMessageType,
    /// leaving messageType unchanged for Memo; returns true only for Memo.
    /// </summary>
    private bool Validate(Type type, ref string errorMessage, ref InfoMessageType? messageType)
    {
      errorMessage = memo;
      if (type == Type.Warning)
        messageType = InfoMessageType.Warning;
      if (type == Type.Error)
        messageType = InfoMessageType.Error;

      return type == Type.Memo;
    }

    private void OpenUrl()
    {
      Application.OpenURL(url);
    }

    private Color UrlColor()
    {
      // A null or empty url gives orange (1, 0.6, 0); any other url gives white.
      if (string.IsNullOrEmpty(url))
        return new Color(1, 0.6f, 0);
      return Color.white;
    }
  }
}
