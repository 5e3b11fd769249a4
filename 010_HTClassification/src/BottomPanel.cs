using System.Drawing;

namespace HTClassification
{
	/// <summary>
	/// Floor of the chart box: x classes from left to right, y classes from front to back.
	/// </summary>
	public class BottomPanel : Panel3D
	{
		public	void Paint(Graphics g)
		{
			Paint(g, YGrid, XGrid);
		}
	}
}
