using System.Drawing;
using System.Windows.Forms;

namespace CalsatroOfficeAplication
{
    /// <summary>
    /// A TextBox whose background is drawn partly see-through over what lies behind it. BackAlpha
    /// runs from 0 (clear) to 255 (opaque) and is applied to whatever BackColor is set.
    /// </summary>
    public class AlphaBlendTextBox : TextBox
    {
        private int backAlpha = 255;

        public AlphaBlendTextBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public int BackAlpha
        {
            get { return backAlpha; }
            set
            {
                backAlpha = value;
                base.BackColor = Color.FromArgb(backAlpha, base.BackColor);
            }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = Color.FromArgb(backAlpha, value); }
        }
    }
}
