using System;
using System.Drawing;
using System.Windows.Forms;
using PEXShared.Miscellaneous;

namespace PEXShared.Controls
{
    /// <summary>
    /// The drawing steps the hand-drawn controls of this library share.
    /// </summary>
    internal static class ControlPainting
    {
        /// <summary>
        /// One line, centred in the height of its rectangle, cut off with an ellipsis.
        /// </summary>
        internal static readonly StringFormat OneLine = new StringFormat(StringFormatFlags.NoWrap)
        {
            LineAlignment = StringAlignment.Center,
            Trimming = StringTrimming.EllipsisCharacter
        };

        /// <summary>
        /// Draws a control through its off-screen buffer (or straight on the screen when there is
        /// none) on a white ground.
        /// </summary>
        internal static void Paint(DBGraphics buffer, PaintEventArgs e, Rectangle client, Action<Graphics> draw)
        {
            buffer.CreateDoubleBuffer(e.Graphics, client.Width, client.Height);
            Graphics g = buffer.CanDoubleBuffer() ? buffer.g : e.Graphics;
            g.FillRectangle(Constants.WhiteBrush, client);
            draw(g);
            if (buffer.CanDoubleBuffer())
                buffer.Render(e.Graphics);
        }

        /// <summary>
        /// Shades a selected row: strongly while its control has the focus, grey when not.
        /// </summary>
        internal static void Shade(Graphics g, Rectangle rc, bool focused)
        {
            g.FillRectangle(focused ? Constants.ShadingBrush : Constants.InactiveShadingBrush, rc);
        }

        /// <summary>
        /// A check box glyph of the font's height, centred on the left of rc, ticked when
        /// isChecked; returns where the text beside it starts.
        /// </summary>
        internal static int DrawCheckBox(Graphics g, Rectangle rc, bool isChecked)
        {
            int size = Constants.FontNormalHeight;
            Rectangle box = new Rectangle(rc.X + Configuration.ScaleX(4), rc.Y + (rc.Height - size) / 2, size, size);
            ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (isChecked ? ButtonState.Checked : ButtonState.Normal));
            return box.Right + Configuration.ScaleX(5);
        }
    }
}
