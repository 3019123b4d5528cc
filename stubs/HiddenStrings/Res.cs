// Stand-in of the follow-up dialogs' hidden strings (the box shown when no option is checked). They
// are not decoded here: each answers a marker naming what was asked.
namespace CaldeBex.PowerPoint
{
    internal static class Res
    {
        public static string TwNo01 { get { return "[TwNo01]"; } }
        public static string TwNo02 { get { return "[TwNo02]"; } }
    }
}
