// Stand-in for DOTween's plugin option structs (DG.Tweening.Plugins.Options), named in TweenerCore's type.
namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions
    {
    }

    // Stand-in-only: the options type of the tweeners whose real option types no file names.
    internal struct PlainOptions
    {
    }
}
