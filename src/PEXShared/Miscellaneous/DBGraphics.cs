using System;
using System.Drawing;

namespace PEXShared.Miscellaneous
{
    /// <summary>
    /// An off-screen buffer: a view draws into g, then Render copies the picture to the screen at
    /// once, so the screen does not flicker.
    /// </summary>
    public class DBGraphics : IDisposable
    {
        private Bitmap _Bitmap;
        public Graphics g;

        /// <summary>
        /// Makes a buffer of the given size, keeping the one it has when the size is the same.
        /// </summary>
        public void CreateDoubleBuffer(Graphics screen, int width, int height)
        {
            if (_Bitmap != null && _Bitmap.Width == width && _Bitmap.Height == height)
                return;
            Dispose();
            if (width <= 0 || height <= 0)
                return;
            _Bitmap = new Bitmap(width, height, screen);
            g = Graphics.FromImage(_Bitmap);
        }

        public bool CanDoubleBuffer()
        {
            return g != null;
        }

        public void Render(Graphics screen)
        {
            if (_Bitmap != null)
                screen.DrawImage(_Bitmap, 0, 0);
        }

        public void Dispose()
        {
            if (g != null)
                g.Dispose();
            if (_Bitmap != null)
                _Bitmap.Dispose();
            g = null;
            _Bitmap = null;
        }
    }
}
