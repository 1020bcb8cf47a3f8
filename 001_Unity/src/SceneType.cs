/// <summary>
/// The game's scenes; each value's name is the scene's name in the build.
/// </summary>
public enum SceneType
{
    StartScene,
    ChapterScene,
    MainScene_Day,
    DiaryScene,
    EndingScene,
    CreditScene
}
