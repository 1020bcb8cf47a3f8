// Stand-in for Steamworks.GameOverlayActivated_t: the callback sent when the Steam overlay opens (m_bActive 1) or closes (0).
namespace Steamworks
{
    public struct GameOverlayActivated_t
    {
        public byte m_bActive;
    }
}
