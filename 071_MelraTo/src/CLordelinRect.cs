/*
 * Rectangle holder with public edge and size fields; Width() and Height() return stored fields.
 */
namespace MelraTo
{
	public class CLordelinRect
	{
		public int top;
		public int left;
		public int bottom;
		public int right;
		public int width;
		public int height;

		// mfc rect
		public int Width()
		{
			return width;
		}

		public int Height()
		{
			return height;
		}

		public CLordelinRect()
		{
		}
	}
}
