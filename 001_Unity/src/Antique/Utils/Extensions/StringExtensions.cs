namespace Antique.Utils.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Points the glyph sprite tags at the Steam Deck sprite asset instead of the default one.
        /// </summary>
        public static string ChangeToSteamdeckIcons(this string text)
        {
            return text.Replace("<sprite index=", "<sprite=\"SteamDeck\" index=");
        }
    }
}
