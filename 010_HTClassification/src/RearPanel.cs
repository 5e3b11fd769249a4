using System.Drawing;

namespace HTClassification
{
	/// <summary>
	/// Rear wall of the chart box: z from bottom to top, x from left to right.
	/// </summary>
	public class RearPanel : Panel3D
	{
		public	void Paint(Graphics g)
		{
			Paint(g, ZGrid, XGrid);
		}
	}
}
