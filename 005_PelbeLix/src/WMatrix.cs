/*
 * Holds two evenly spaced offset tables for a grid of equal screens: rows step by screen height
 * and cols by screen width. The table length is how many screens fit across the panel times the
 * zoom limit.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace PelbeLix
{
    public class WMatrix
    {
        public int[] rows { get; set; }

        public int[] cols { get; set; }

        public int ScreenHeight { get; set; }

        public int ScreenWidth { get; set; }

        public List<WMatrixPoint> TemplatePoints { get; set; }

        public class WMatrixPoint
        {
            public Point point { get; set; }
        }

        public WMatrix(int _w, int _h, int _panelWidth, int _maxZoom)
        {
            // Integer division truncates first: panel 800, width 300 and zoom 4 give 2 × 4 = 8
            // entries. A width of 0 throws DivideByZeroException.
            int size = System.Math.Abs(_panelWidth / _w) * _maxZoom;

            ScreenHeight = _h;
            ScreenWidth = _w;
            rows = new int[size];
            cols = new int[size];
            TemplatePoints = new List<WMatrix.WMatrixPoint>();
        }

        public void ReCalc()
        {
            for (int index = 0; index < rows.Count(); index++)
            {
                rows[index] = ScreenHeight * index;
                cols[index] = ScreenWidth * index;
            }
        }
    }
}
