using System.Drawing;

namespace HTClassification
{
	/// <summary>
	/// Left wall of the chart box: z from bottom to top, y from front to back.
	/// </summary>
	public class LeftPanel : Panel3D
	{
		public	void Paint(Graphics g)
		{
			Paint(g, ZGrid, YGrid);
		}
	}
}
