using System;
using System.Drawing;
using System.Xml.Serialization;

namespace Hydrocom6.Data
{
    /// <summary>
    /// Bar look for classification charts; colors are kept as names so they serialize as plain
    /// strings.
    /// </summary>
    [Serializable()]
    public class HTClassificationBars
    {
        #region Field

        private string hColorTop = Color.Red.Name;
        private string hColorMiddle = Color.Green.Name;
        private string hColorBottom = Color.Yellow.Name;
        private bool isHFading = false;
        private bool isVFading = true;
        private string vFadeColor = Color.Maroon.Name;
        private string backColor = Color.Red.Name;
        /// <summary>
        /// The three default range shares add up to 1 (0.25 + 0.5 + 0.25); setters do not keep that
        /// sum.
        /// </summary>
        private float bottomRange = 0.25f;
        private float middleRange = 0.5f;
        private float topRange = 0.25f;

        #endregion Field

        #region Property

		/// <summary>
		/// Gets or sets the top range in percent
		/// </summary>
        public float TopRange
        {
            // Stored as a fraction, so 0.25 means a quarter of the range despite the "percent"
            // wording.
            get { return topRange; }
            set { topRange = value; }
        }

		/// <summary>
		/// Gets or sets the middle range in percent
		/// </summary>
        public float MiddleRange
        {
            get { return middleRange; }
            set { middleRange = value; }
        }

		/// <summary>
		/// Gets or sets the bottom range in percent
		/// </summary>
        public float BottomRange
        {
            get { return bottomRange; }
            set { bottomRange = value; }
        }

		/// <summary>
		/// Gets or sets the background color of the bars
		/// </summary>
        public string BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

		/// <summary>
		/// Gets or sets the color of the top bar
		/// </summary>
        public string HColorTop
        {
            get { return hColorTop; }
            set { hColorTop = value; }
        }

		/// <summary>
		/// Gets or sets the color of the middle bar
		/// </summary>
        public string HColorMiddle
        {
            get { return hColorMiddle; }
            set { hColorMiddle = value; }
        }

		/// <summary>
		/// Gets or Sets the color of the bottom bar
		/// </summary>
        public string HColorBottom
        {
            get { return hColorBottom; }
            set { hColorBottom = value; }
        }

		/// <summary>
		/// Gets or sets the color of the vertical fading
		/// </summary>
        public string VFadeColor
        {
            get { return vFadeColor; }
            set { vFadeColor = value; }
        }

		/// <summary>
		/// Returns if vertical fading is active
		/// </summary>
        public bool IsVFading
        {
            get { return isVFading; }
            set { isVFading = value;}
        }

		/// <summary>
		/// Returns if horizontal fading is active
		/// </summary>
        public bool IsHFading
        {
            get { return isHFading; }
            set { isHFading = value; }
        }

        #endregion Property
        #region Construction


        public HTClassificationBars()
        {
        }

        #endregion Construction
        #region Methods

        /// <summary>
        /// Does nothing; persistence happens outside this class.
        /// </summary>
        public void Load()
        {
        }

        /// <summary>
        /// Does nothing; persistence happens outside this class.
        /// </summary>
        public void Save()
        {
        }

		/// <summary>
		/// Create a copy of the <o>HTclassificationBars</o> object
		/// </summary>
		public HTClassificationBars Clone()
        {
            // All fields are value types or strings, so the copy shares no state with the source.
            HTClassificationBars OutputClassBars = new HTClassificationBars();
            OutputClassBars.backColor = BackColor;
            OutputClassBars.bottomRange = BottomRange;
            OutputClassBars.hColorBottom = HColorBottom;
            OutputClassBars.hColorMiddle = HColorMiddle;
            OutputClassBars.hColorTop = HColorTop;
            OutputClassBars.isHFading = IsHFading;
            OutputClassBars.isVFading = IsVFading;
            OutputClassBars.middleRange = MiddleRange;
            OutputClassBars.topRange = TopRange;
            OutputClassBars.vFadeColor = VFadeColor;

            return OutputClassBars;
        }

        #endregion Methods
    }
}
