using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityStandIn;

namespace Game.Tests.Framework
{
    /// <summary>
    /// What the framework tests' scenes hold: the build's scene list, the game data asset with its
    /// stages, and the BlackScreen with its canvas group.
    /// </summary>
    internal static class FrameworkScene
    {
        public static void Boot()
        {
            Host.Boot();
            BuildSettings.Scenes = System.Enum.GetNames(typeof(SceneType)).ToList();
        }

        /// <summary>
        /// A GameDataSO of one chapter holding a stage per antique, as the asset would.
        /// </summary>
        public static GameDataSO GameData(params AntiqueType[] antiques)
        {
            var stages = new List<StageDataSO>();
            foreach (AntiqueType antique in antiques)
            {
                var antiqueData = ScriptableObject.CreateInstance<AntiqueData>();
                antiqueData.antiqueName = antique;
                var stage = ScriptableObject.CreateInstance<StageDataSO>();
                stage.antiqueData = antiqueData;
                stages.Add(stage);
            }
            var gameData = ScriptableObject.CreateInstance<GameDataSO>();
            gameData.stageDict = new Dictionary<ChapterData, List<StageDataSO>> { { new ChapterData(0), stages } };
            return gameData;
        }

        /// <summary>
        /// The scene's GameManager with its game data, initialised as StartWithIt does.
        /// </summary>
        public static GameManager GameManager(GameDataSO gameData)
        {
            Host.Add<GameManager>("GameManager").With("gameData", gameData);
            MonoSingleton<GameManager>.Instance.Init();
            return MonoSingleton<GameManager>.Instance;
        }

        /// <summary>
        /// The scene's BlackScreen: a clear overlay canvas group.
        /// </summary>
        public static CanvasGroup BlackScreen()
        {
            var overlay = Host.Add<CanvasGroup>("Black");
            overlay.alpha = 0f;
            overlay.gameObject.SetActive(false);
            Host.Add<BlackScreen>("BlackScreen").With("blackScreen", overlay);
            return overlay;
        }
    }
}
