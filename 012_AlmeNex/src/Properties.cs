/*
 * Groups two nested enums, one naming colour styles and one naming title alignments, in an
 * otherwise empty class.
 */
using System.Drawing.Design;

namespace AlmeNex

{
    public class Properties
    {
        public Properties()
        {
        }

        public enum eStyle
        {
            Silver = 0,
            Blue = 1,
            Gold = 2,
            Black = 3,
            White = 4,
        }
        public enum eTitleAlignement
        {
            Left = 0,
            Center = 1,
            Right = 2,
        }
    }
}
