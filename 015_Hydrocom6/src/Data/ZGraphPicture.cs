/*
 * A ZedGraph image object that places a picture on a graph pane and saves it to and loads it from
 * XML. Each constructor sets the image and location, then adds the object to the pane's
 * GraphObjList, and Remove takes it out again. SetImage loads a file and sizes it from its aspect
 * ratio. Save writes the attributes in a fixed order because Load reads them back by position.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using Hydrocom6.Intern;
using Hydrocom6.Resources;

namespace Hydrocom6.Data
{
	internal class ZGraphPicture : ZedGraph.ImageObj
	{
		private string filename = "";
		private bool editMarker = false;
		/// <summary>
		/// Image width divided by height, set by SetImage or read from XML.
		/// </summary>
		private double aspectratio;

		public bool EditMarker
		{
			get
			{
				return editMarker;
			}
			set
			{
				editMarker = value;
			}
		}

		public string Filename
		{
			get
			{
				return filename;
			}
			set
			{
				filename = value;
			}
		}

		public double Aspectratio
		{
			get
			{
				return aspectratio;
			}
			set
			{
				aspectratio = value;
			}
		}
		
		#region Constructors

		internal ZGraphPicture(ZedGraph.ImageObj rhs) : base(rhs)
		{
		}

        internal ZGraphPicture(ZedGraph.PointD pd, ZedGraph.GraphPane gPane)
        {
            Location.CoordinateFrame = ZedGraph.CoordType.ChartFraction;
            // ChartFraction measures Y downward, so the percentage is flipped: procent.Y 25 gives
            // Location.Y 0.75.
            ZedGraph.PointD procent = ZGraphLocation.ToProcent(pd, gPane.YAxis, gPane.XAxis);
            Location.X = procent.X / 100.0;
            Location.Y = 1.0 - procent.Y / 100.0;
            // PNG is tried before JPG. If neither exists, the object is still added to the pane
            // but has no image.
            if (System.IO.File.Exists(General.DefFolder + "Default.png")) SetImage(General.DefFolder + "Default.png");
            else if (System.IO.File.Exists(General.DefFolder + "Default.jpg")) SetImage(General.DefFolder + "Default.jpg");
            gPane.GraphObjList.Add(this);
        }


		/// <summary>
		/// Makes a 0.03 by 0.03 pane-fraction marker at the left edge with Y at 0.97, flagged as
		/// the edit marker.
		/// </summary>
		internal ZGraphPicture(ZedGraph.GraphPane gPane, System.Drawing.Image img)
		{
			this.Image = img;	
			Location.X = 0.0;
			Location.Y = 0.97;
			editMarker = true;
			Location.Width = 0.03f;
			Location.Height = 0.03f;
			Location.CoordinateFrame = ZedGraph.CoordType.PaneFraction;
			gPane.GraphObjList.Add(this);
		}

		internal ZGraphPicture(XmlNode xNode, ZedGraph.GraphPane gPane)
		{
			Load(xNode);
			// Load catches its own errors, so a missing Image is the only sign that a node failed
			// to load.
			if (Image != null)
				gPane.GraphObjList.Add(this);
		}

		#endregion

		public void SetImage(string filename)
		{
			if (System.IO.File.Exists(filename))
			{	
				this.Image = System.Drawing.Image.FromFile(filename);
				this.filename = filename;
				aspectratio = this.Image.Width / (double)this.Image.Height;
				// Height is fixed at 0.15 and width follows the ratio. A 1000x100 image gives
				// width 1.5, which is over 1, so it becomes width 0.6 and height 0.06.
				Location.Height = 0.15;
				Location.Width = 0.15 * aspectratio;
				if (Location.Width > 1)
				{ // max 60% of the width
					Location.Width = 0.6;
					Location.Height = 0.6 * (this.Image.Height / (double)this.Image.Width);
				}
			}
		}

		public override string ToString()
		{			
            return RMain.PictureItem + " : " + this.Filename;
		}

		public ZGraphPicture Clone()
		{
			ZedGraph.ImageObj i = base.Clone();
			// The wrapping constructor only calls the base, so the fields of this class are copied
			// here.
			ZGraphPicture z = new ZGraphPicture(i);
			z.Filename = this.Filename;
			z.Aspectratio = this.Aspectratio;
			z.EditMarker = this.editMarker;
			return z;
		}

		public void Remove(ZedGraph.GraphPane gPane)
		{
			gPane.GraphObjList.Remove(this);
		}

		

		#region Save-Load

		public void Save(XmlTextWriter xw)
		{
			xw.WriteStartElement("ZPicture");
			// The image itself is stored as a string, not its file name, which is why Load clears
			// filename.
			xw.WriteAttributeString("File", Utils.GetStringFromImage(this.Image));
			xw.WriteAttributeString("Aspectratio", aspectratio.ToString());
			// Only F_BehindGrid is written as true, so any other ZOrder loads back as A_InFront.
			if(this.ZOrder == ZedGraph.ZOrder.F_BehindGrid)
				xw.WriteAttributeString("BehindCurves", true.ToString());
			else
				xw.WriteAttributeString("BehindCurves", false.ToString());
			xw.WriteAttributeString("Editmarker", editMarker.ToString());
			// The separator is saved so that Load can swap it for the current culture's separator,
			// for example "1,5" to "1.5".
			xw.WriteAttributeString("DecimalSeparator", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
				
			ZGraphLocation.Save(xw, Location);

			xw.WriteFullEndElement();
		}

		public void Load(XmlNode xNode)
		{
			try
			{
				string br = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				string or = br;
				// Attributes are read by index in Save's order. The separator (4) and Editmarker
				// (3) are only read when present.
				if (xNode.Attributes.Count > 4)
					br = xNode.Attributes[4].Value;
				
				string s = (string)xNode.Attributes[0].Value;
                this.Image = (Bitmap)Utils.GetImageFromString(s);
				filename = "";
				aspectratio = System.Convert.ToDouble(xNode.Attributes[1].Value.Replace(br, or));
				bool b = System.Convert.ToBoolean(xNode.Attributes[2].Value);
				if (b)
					ZOrder = ZedGraph.ZOrder.F_BehindGrid;
				else
					ZOrder = ZedGraph.ZOrder.A_InFront;
				if (xNode.Attributes.Count > 3)
					EditMarker = System.Convert.ToBoolean(xNode.Attributes[3].Value);

				XmlNode xNode1 = xNode.ChildNodes[0];
				// Reads the first child node, which ZGraphLocation.Save writes.
				Location = ZGraphLocation.Load(xNode1);
			}
			catch (Exception ex)
			{
				// The error is shown and not rethrown, so the object may be only partly loaded.
				HTErrorHandler.Show(ex);
			}
		}
#endregion
    }
}
