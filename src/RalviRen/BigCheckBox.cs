using System.Windows.Forms;
using System.Drawing;

namespace RalviRen
{
    class BigCheckBox : CheckBox
    {
        public BigCheckBox() : base()
        {
        }

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }

        /// <summary>
        /// Paints the standard control first, then draws an enlarged box over it at the left edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw default 
            base.OnPaint(e);
            // Determine the size and location of the rectangle to draw.  
            int size = this.ClientSize.Height - 2;
            Rectangle newRectangle = new Rectangle(new Point(0, 1), new Size(size, size));
            // Draw a check box using ControlPaint and this newRectangle to achieve size change  
            ControlPaint.DrawCheckBox(e.Graphics, newRectangle, this.Checked ? ButtonState.Checked : ButtonState.Normal);
        }
    }
}
