/*
 * Applies or clears grid settings on a ZedGraph axis, copying visibility, color, pen width and
 * dash spacing from a Gridproperties object to both the major and minor grid.
 */
using System.Drawing;
using ZedGraph;

namespace Hydrocom6.Data
{
    internal class ZGraphAxis
    {
        /// <summary>
        /// Setzt die neuen Gittereinstellungen
        /// </summary>
        /// <param name="a">Achse</param>
        /// <param name="gp">Gittereigenschaften</param>
        internal static void SetGrid(ref ZedGraph.Axis a, Gridproperties gp)
        {
            a.MajorGrid.IsVisible = gp.MajorVisible;
            a.MinorGrid.IsVisible = gp.MinorVisible;
            a.MinorGrid.Color = a.MajorGrid.Color = gp.GridColor;
            // Only the major grid falls back to black for a color that is not a known named color;
            // the minor grid keeps the given color.
            if (!a.MajorGrid.Color.IsKnownColor) a.MajorGrid.Color = Color.Black;
            a.MajorGrid.PenWidth = a.MinorGrid.PenWidth = gp.PenWidth;
            a.MajorGrid.DashOff = a.MinorGrid.DashOff = gp.DashOff;
        }
        internal static void DeleteGrid(ref ZedGraph.Axis a)
        {
            // Hides both grids without touching color, width or dash settings, so a later SetGrid
            // call restores them fully.
            a.MajorGrid.IsVisible = false;
            a.MinorGrid.IsVisible = false;
        }
    }
}
