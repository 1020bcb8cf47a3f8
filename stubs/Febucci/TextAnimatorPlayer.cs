// Stand-in for Febucci.UI.TextAnimatorPlayer: the typewriter component the game drives (ShowText, SkipTypewriter...).
using Febucci.UI.Core;

namespace Febucci.UI
{
    public class TextAnimatorPlayer : TAnimPlayerBase
    {
    }
}
