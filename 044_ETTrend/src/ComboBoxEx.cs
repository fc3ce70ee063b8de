/*
 * Owner-drawn combo box that draws each ComboBoxExItem in the way DrawingMethod picks: as text, as
 * a sample line in the item's dash style and color, or as an ImageList image followed by text. One
 * shared Pen is restyled and recolored for every line item, and DrawingPen can replace that pen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ETTrend
{
	internal class ComboBoxEx : ComboBox
	{
		#region Fields

		private ImageList imageList;
		private DrawMethod drawMethod;

		#endregion // Fields


		#region Public Properties

		public ImageList ImageList
		{
			set { imageList = value; }
			get { return imageList; }
		}

		public DrawMethod DrawingMethod
		{
			set { drawMethod = value; }
			get { return drawMethod; }
		}

		public Pen DrawingPen
		{
			set { pen = value; }
			get { return pen; }
		}

		#endregion // Public Properties


		private Pen pen = new Pen(Color.Red);

		public ComboBoxEx() : base()
		{
			// Owner-draw mode is what makes the control call OnDrawItem for each item.
			DrawMode = DrawMode.OwnerDrawFixed;
		}

		protected override void OnDrawItem(DrawItemEventArgs ea)
		{
			ea.DrawBackground();
			ea.DrawFocusRectangle();

			try
			{
				ComboBoxExItem item = (ComboBoxExItem)Items[ea.Index];

				Rectangle rect = ea.Bounds;

				switch (drawMethod)
				{
					case DrawMethod.Text:
						ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rect.Left, rect.Top);
						break;

					case DrawMethod.Line:
						pen.DashStyle = item.DashStyle;
						pen.Color = item.PenColor;

						// The line runs across the vertical middle of the item. For bounds with
						// Top 20 and Height 16 it is drawn at y = 28, and the text is then painted
						// over it.
						ea.Graphics.DrawLine(pen, new Point(rect.Left, rect.Top + rect.Height / 2), new Point(rect.Right, rect.Top + rect.Height / 2));
                        ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rect.Left, rect.Top);
						// Tag ends up holding the dash style of the last line item drawn.
						Tag = item.DashStyle;					
						break;

					case DrawMethod.Image:
						if (imageList != null && item.ImageIndex != -1)
						{
							Size size = imageList.ImageSize;

							imageList.Draw(ea.Graphics, rect.Left, rect.Top, item.ImageIndex);
                            
							// The text starts after the image width, for example at Left + 16 with
							// 16 by 16 images. With no image list, or an ImageIndex of -1, this
							// item draws nothing.
							ea.Graphics.DrawString(item.Text, ea.Font, new SolidBrush(ea.ForeColor), rect.Left + size.Width, rect.Top);
						}
						break;
				}
			}
			catch
			{
				// This branch runs when the item is not a ComboBoxExItem or the index is -1, since
				// indexing Items with -1 throws. It then draws the item's ToString, or the
				// control's Text when the index is -1.
				if (ea.Index != -1)
				{
                    ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font, new SolidBrush(ea.ForeColor), ea.Bounds.Left, ea.Bounds.Top);					
				}
				else
				{
					ea.Graphics.DrawString(Text, ea.Font, new SolidBrush(ea.ForeColor), ea.Bounds.Left, ea.Bounds.Top);
				}
			}

			base.OnDrawItem(ea);
		}
	}
} 
