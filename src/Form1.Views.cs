/*
 * Draws the filtered data sets on two picture boxes, and pins and saves them. pictureBox_XY shows
 * them on 20*log10 axes with a 1-2-5 grid, phase curves and a legend, while chart2_1 shows plain
 * values. Both paint handlers call DrawFilteredSets, which maps every slot through AxisPixel into
 * a clipped plot rectangle. Before drawing the XY view, it rebuilds the grid into m_XAxisInfo.
 * Pinning stamps the active set with the time, moves FiltDatSetIDX to the next set and clears the
 * histories. Saving writes every set that holds data to CSV and a PNG snapshot of the XY view.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace OpenSource_LANLAFEN_A02
{
    /************************************************************/
    public partial class Form1
    {
        private void pictureBox_XY_Paint(object sender, PaintEventArgs e)
        {
            DrawFilteredSets(e.Graphics, pictureBox_XY, true);
        }

        private void chart2_1_Paint(object sender, PaintEventArgs e)
        {
            DrawFilteredSets(e.Graphics, chart2_1, false);
        }

        /// <summary>
        /// Puts the X values of the XY view's vertical grid, 1, 2, 5 x 10^n inside Min_X..Max_X,
        /// into m_XAxisInfo for the tick handler's threshold search.
        /// </summary>
        private void FillXAxisGrid()
        {
            int cnt = 0;

            // Covers each decade that touches the range: with Min_X 0.01 and Max_X 100, n runs
            // from -2 to 2 and yields 13 values, 0.01, 0.02, 0.05 up to 100.
            for (int n = (int)Math.Floor(Math.Log10(Min_X)); n <= Math.Log10(Max_X); n++)
            {
                foreach (int m in new int[] { 1, 2, 5 })
                {
                    double v = m * Math.Pow(10, n);
                    // A value outside Min_X..Max_X is skipped, and no more are stored once
                    // FilteredDataMaxNum values are held.
                    if (v >= Min_X && v <= Max_X && cnt < FilteredDataMaxNum)
                    {
                        m_XAxisInfo.XAxis[cnt++] = v;
                    }
                }
            }
            m_XAxisInfo.XAxisCNT = cnt;
        }

        /// <summary>
        /// Pixel of v on an axis from a (at pixel p) to b (at pixel q); a zero range gives p.
        /// </summary>
        private static float AxisPixel(double v, double a, double b, float p, float q)
        {
            // Linear interpolation: v = 5 on a = 0..b = 10 mapped to p = 0..q = 100 gives 50.
            // Passing Bottom as p and Top as q turns the Y axis over, so larger values are drawn
            // higher.
            return (b == a) ? p : (float)(p + (v - a) * (q - p) / (b - a));
        }

        /// <summary>
        /// Draws every set with data through slots 0..CurrentIdx: in 20*log10 units with its
        /// phase, grid, captions and legend on pictureBox_XY, in plain values on chart2_1.
        /// </summary>
        private void DrawFilteredSets(Graphics g, Control box, bool bLog)
        {
            int margin = bLog ? m_Axis_Margin : m_Axis_Chart2Margin;
            int small = bLog ? m_Axis_Margin_Small : m_Axis_Chart2Margin_Small;
            // The margin sits at the left and bottom for the captions, and the smaller margin at
            // the top and right.
            RectangleF rc = new RectangleF(margin, small, box.Width - margin - small, box.Height - margin - small);
            double x0 = bLog ? Min_Xlog : Min_X, x1 = bLog ? Max_Xlog : Max_X;
            double y0 = bLog ? Min_Ylog : Min_Y, y1 = bLog ? Max_Ylog : Max_Y;

            // Only the Y limits are labelled, at the top and bottom edges of the plot.
            g.DrawString(y1.ToString("G3"), m_AxisFont, m_AxisBrush, 0, rc.Top);
            g.DrawString(y0.ToString("G3"), m_AxisFont, m_AxisBrush, 0, rc.Bottom - 12);
            if (bLog)
            {
                FillXAxisGrid();
                for (int i = 0; i < m_XAxisInfo.XAxisCNT; i++)
                {
                    // Converts the grid value to the same 20*log10 units as Min_Xlog..Max_Xlog
                    // before placing it, so 10 maps to 20.
                    float x = AxisPixel(MAX_Y_INIT_VALUE_LOG * Math.Log10(m_XAxisInfo.XAxis[i]), x0, x1, rc.Left, rc.Right);
                    g.DrawLine(Pens.LightGray, x, rc.Top, x, rc.Bottom);
                    g.DrawString(m_XAxisInfo.XAxis[i].ToString("G3"), m_AxisFont, m_AxisBrush, x - 8, rc.Bottom + 2);
                }
                g.DrawString(m_StrXAxis, m_AxisFont, m_AxisBrush, rc.Right - 60, rc.Bottom + 20);
                g.DrawString(m_StrYAxis, m_AxisFont, m_AxisBrush, 0, rc.Top - 16);
            }
            else
            {
                g.DrawString(x0.ToString("G3"), m_AxisFont, m_AxisBrush, rc.Left, rc.Bottom + 2);
                g.DrawString(x1.ToString("G3"), m_AxisFont, m_AxisBrush, rc.Right - 30, rc.Bottom + 2);
            }

            g.DrawRectangle(Pens.Black, rc.X, rc.Y, rc.Width, rc.Height);
            // Clipping stops curves that lie outside the range from drawing over the captions in
            // the margins.
            g.SetClip(rc);
            for (int s = 0; s < FilteredDataSetNumLimit; s++)
            {
                FILTERED_DATA_SET set = m_structFiltDataSet[s];
                // A set needs CurrentIdx of at least 1, that is two points, because DrawLines
                // cannot draw a single point.
                if (set.CurrentIdx <= 0)
                {
                    continue;
                }

                // Slots 0..CurrentIdx are inclusive, hence CurrentIdx + 1 points.
                PointF[] pts = new PointF[set.CurrentIdx + 1], phase = new PointF[set.CurrentIdx + 1];
                for (int i = 0; i <= set.CurrentIdx; i++)
                {
                    float x = AxisPixel(bLog ? set.XLOGdataFilt[i] : set.XdataFilt[i], x0, x1, rc.Left, rc.Right);
                    pts[i] = new PointF(x, AxisPixel(bLog ? set.YLOGdataFilt[i] : set.YdataFilt[i], y0, y1, rc.Bottom, rc.Top));
                    // Phase is scaled from 0 to m_PhasePangle in both views but is drawn only in
                    // the log view.
                    phase[i] = new PointF(x, AxisPixel(set.PhasedataFilt[i], 0, m_PhasePangle, rc.Bottom, rc.Top));
                }
                g.DrawLines(set.FiltPen, pts);
                if (bLog)
                {
                    g.DrawLines(set.FiltPenPhase, phase);
                    // One legend row per set index, 12 px apart, in the set's own colour.
                    g.DrawString(set.strInfo, m_AxisFont, set.FiltBrush, rc.Left + 4, rc.Top + 4 + 12 * s);
                }
            }
            g.ResetClip();
        }

        /******************************钉住与保存*******************************/
        /// <summary>
        /// Keeps the active set, stamped with the time, and makes the next set active for the
        /// next run.
        /// </summary>
        private void but_nail_Click(object sender, EventArgs e)
        {
            // The time stamp goes on the set being left, before the index moves on.
            m_structFiltDataSet[FiltDatSetIDX].strInfo = DateTime.Now.ToString("HH:mm:ss");
            FiltDatSetIDX = (FiltDatSetIDX + 1) % FilteredDataSetNumLimit;
            // CurrentIdx 0 hides the new set from drawing and saving until it holds two points.
            m_structFiltDataSet[FiltDatSetIDX].CurrentIdx = 0;
            m_structFiltDataSet[FiltDatSetIDX].strInfo = "Live";

            // Restarts the counters and sets every history slot back to NaN, so the next run
            // starts at slot 0.
            iCnt = 0;
            DemoCnt = 0;
            DataValidate(0);

            pictureBox_chA.Invalidate();
            pictureBox1_chB.Invalidate();
            pictureBox_XY.Invalidate();
            chart2_1.Invalidate();
        }

        private void butt_SaveFiles_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV (*.csv)|*.csv";

            // Cancelling the dialog writes no file.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveFiles(dlg.FileName);
            }
        }

        /// <summary>
        /// Writes each set with data to path (its strInfo line, then X,Y,Phase a slot) and the XY
        /// view beside it as a .png of the same name.
        /// </summary>
        public void SaveFiles(string path)
        {
            // An existing file at path is overwritten.
            using (StreamWriter sw = new StreamWriter(path))
            {
                foreach (FILTERED_DATA_SET set in m_structFiltDataSet)
                {
                    if (set.CurrentIdx <= 0)
                    {
                        continue;
                    }

                    // Each set gives one header line plus CurrentIdx + 1 data rows, so two sets of
                    // 99 rows make 200 lines.
                    sw.WriteLine(set.strInfo);
                    for (int i = 0; i <= set.CurrentIdx; i++)
                    {
                        // The invariant culture keeps a point as the decimal separator, so commas
                        // stay only as field separators.
                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", set.XdataFilt[i], set.YdataFilt[i], set.PhasedataFilt[i]));
                    }
                }
            }

            // The snapshot is the size of the control and is saved under the CSV's name with the
            // extension changed to .png.
            using (Bitmap bmp = new Bitmap(pictureBox_XY.Width, pictureBox_XY.Height))
            {
                pictureBox_XY.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(Path.ChangeExtension(path, ".png"), ImageFormat.Png);
            }
        }
    }
}
