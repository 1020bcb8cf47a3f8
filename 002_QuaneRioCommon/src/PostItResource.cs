/*
 * Stores the three note icon textures as an asset and hands out one lazily loaded shared instance.
 */
using UnityEngine;

namespace QuaneRio.Common
{
  /// <summary>
  /// PostIt Resource
  /// </summary>
  [CreateAssetMenu]
  public class PostItResource : ScriptableObject
  {
    private static PostItResource instance;

    public Texture2D MemoTexture;
    public Texture2D WarningTexture;
    public Texture2D ErrorTexture;


    public static PostItResource Load()
    {
      // The cache stays null while the asset is missing, so each call retries the load and logs
      // the error again.
      if (instance == null)
      {
        instance = Resources.Load<PostItResource>("PostItResource");
        if (instance == null)
          Debug.LogError("Resources 아래에 PostItResource가 있어야 함");
      }

      return instance;
    }
  }
}
