using System;
using System.Drawing;

using Common_Method;

namespace Printer_Utility
{
    /// <summary>
    /// The enlarged grid picture of a glyph that the font pages show and click on. Each dot takes
    /// multiple pixels plus one grid line, and one closing line ends each side, so a glyph of W
    /// dots is W * (multiple + 1) + 1 pixels wide.
    /// </summary>
    static class Gridmap
    {
        static readonly Color GridColor = Color.LightGray;
        static readonly Color InkColor = Color.Black;
        static readonly Color BaselineColor = Color.Red;

        /// <summary>
        /// The largest multiple (at least 1) at which a glyph of dots dots fits in the smaller
        /// side of a width x height area.
        /// </summary>
        public static int CalcGridMultiple(int width, int height, int dots)
        {
            if (dots <= 0)
                return 1;

            int multiple = (Math.Min(width, height) - 1) / dots - 1;
            return Math.Max(1, multiple);
        }

        /// <summary>
        /// Draws height rows of 1-bit data (PerLineByte(width, 1, 1) bytes each, MSB first, 1 =
        /// ink) as a grid, with the baseline drawn as the grid line above row baseline. orient is
        /// accepted for vertical fonts but not used: every glyph is drawn as stored.
        /// </summary>
        public static Bitmap CreateGridBitmap(int orient, byte[] data, int length, int width, int height, int multiple, int baseline)
        {
            int cell = multiple + 1;
            int line = BitmapEx.PerLineByte(width, 1, 1);
            Bitmap bitmap = new Bitmap(width * cell + 1, height * cell + 1);

            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen gridPen = new Pen(GridColor))
            using (Pen basePen = new Pen(BaselineColor))
            using (Brush inkBrush = new SolidBrush(InkColor))
            {
                g.Clear(Color.White);
                for (int x = 0; x <= width; x++)
                    g.DrawLine(gridPen, x * cell, 0, x * cell, height * cell);
                for (int y = 0; y <= height; y++)
                    g.DrawLine(gridPen, 0, y * cell, width * cell, y * cell);

                // Rows past the end of the data stay empty.
                int rows = line == 0 ? 0 : Math.Min(height, length / line);
                for (int y = 0; y < rows; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (BitmapEx.Get1BitColor(data, line, x, y) == 1)
                            g.FillRectangle(inkBrush, x * cell + 1, y * cell + 1, multiple, multiple);
                    }
                }

                if (0 <= baseline && baseline <= height)
                    g.DrawLine(basePen, 0, baseline * cell, width * cell, baseline * cell);
            }
            return bitmap;
        }
    }
}
