using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Background settings for classification chart panels; colors are kept as color names so they
    /// serialize as plain strings.
    /// </summary>
    [Serializable()]
    public class HTClassificationPanels
    {
        #region Field

        /// <summary>
        /// Stored as a name so the value can be restored with Color.FromName.
        /// </summary>
        private string backColor = Color.LightYellow.Name;
        private string gradientColor = Color.DarkGray.Name;
        private int gradientAngle = 0;
        private bool visible = true;
        private bool showGrid = true;
        private bool showGradient = false;

        #endregion Field

        #region Property

		/// <summary>
		/// Shows gradient 
		/// </summary>
        public bool ShowGradient
        {
            get { return showGradient; }
            set { showGradient = value; }
        }

		/// <summary>
		/// Shows grid
		/// </summary>
        public bool ShowGrid
        {
            get { return showGrid; }
            set { showGrid = value; }
        }

		/// <summary>
		/// Gets or sets the visibility
		/// </summary>
        public bool Visible
        {
            set { visible = value; }
            get { return visible; }
        }

		/// <summary>
		/// Gets or sets the gradient angle
		/// </summary>
        public int GradientAngle
        {
            get { return gradientAngle; }
            set { gradientAngle = value; }
        }

		/// <summary>
		/// Gets or sets the gradient color
		/// </summary>
        public string GradientColor
        {
            get { return gradientColor; }
            set { gradientColor = value; }
        }

		/// <summary>
		/// Gets or sets the panel background color
		/// </summary>
        public string BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        #endregion Property

        #region Construction

        public HTClassificationPanels()
        {
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Does nothing; persistence happens outside this class.
        /// </summary>
        public void Save()
        { }

        /// <summary>
        /// Does nothing; persistence happens outside this class.
        /// </summary>
        public void Load()
        { }

		/// <summary>
		/// create a copy of the <o>HTClassificationPanels</o> object
		/// </summary>
        public HTClassificationPanels Clone()
        {
            // All fields are value types or strings, so a field-by-field copy gives a fully
            // independent object.
            HTClassificationPanels OutputClassPanels = new HTClassificationPanels();
            OutputClassPanels.backColor = backColor;
            OutputClassPanels.gradientAngle = GradientAngle;
            OutputClassPanels.gradientColor = GradientColor;
            OutputClassPanels.showGradient = ShowGradient;
            OutputClassPanels.showGrid = ShowGrid;
            OutputClassPanels.visible = Visible;

            return OutputClassPanels;
        }

        #endregion Methods
    }
}
