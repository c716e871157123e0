/*
 * Holds two shared colours, parsed from hex strings once, when the class is first used.
 */
using System.Drawing;

namespace PD2015.Constants
{
    internal static class Highlights
    {
        // green
        internal static Color validColor = ColorTranslator.FromHtml("#3CB44B");

        // red
        internal static Color invalidColor = ColorTranslator.FromHtml("#E63232");
    }
}
