/*
 * Holds the form's shared measurement state: five per-channel histories of HistoryLength samples,
 * demo response tables built once at construction, and the indices chosen in the source and axis
 * combo boxes. Every history slot starts as NaN, and DataValidate puts NaN back from a given index
 * onward so an unfilled slot stays distinct from a real zero. The combo handlers only copy the
 * selected index into a field and trigger no redraw.
 */
using System;

namespace OpenSource_LANLAFEN_A02
{
    /************************************************************/
    public partial class Form1
    {
        /// <summary>
        /// but_nail advances FiltDatSetIDX modulo this count, so the pin after set 9 wraps back to
        /// set 0 and clears it.
        /// </summary>
        public const int FilteredDataSetNumLimit        = 10;      /* 十种颜色 */
        /// <summary>
        /// Sizes each demo table and caps how many grid values FillXAxisGrid stores.
        /// </summary>
        public const int FilteredDataMaxNum             = 100;     /* 每个彩色数据集中的100个数 */
        /// <summary>
        /// Used as the factor in 20 * log10(v) when the XY grid is placed, so v = 100 lands at 40
        /// on the log axis.
        /// </summary>
        public const int MAX_Y_INIT_VALUE_LOG           = 20;      /* 20logF */

        /// <summary>
        /// Samples kept per channel: iCnt reaches 65536 before it wraps.
        /// </summary>
        public const int HistoryLength                  = 65537;

        public System.Timers.Timer autoTimer;
        public byte bylanguage;

        public int iCnt                                 = 0;
        public double Data_X                            = 0,
                      Data_Y                            = 0;

        /// <summary>
        /// Each array gets its own NaN-filled buffer from NewHistory, so no two channels share
        /// storage.
        /// </summary>
        public double[] g_chADataArray                  = NewHistory(),
                        g_chADataArrayLog               = NewHistory(),
                        g_chBDataArray                  = NewHistory(),
                        g_chBDataArrayLog               = NewHistory(),
                        g_PhaseDataArray                = NewHistory();

        public int FiltDatSetIDX                        = 0;       /* 当前彩色数据集 */
        public bool m_StartStop                         = false;
        public int g_Src_SelectedIndex                  = 0;       /* 0 串口, 1 Demo */
        public int x_Axis_Index                         = 0;       /* 频率 */
        public bool m_RMS_source                        = false;
        public bool m_bPhase                            = true;
        public double m_phaseCompensa_para              = 0;
        public double m_RandomY                         = 0;
        public double m_RandomP                         = 0;

        /// <summary>
        /// Demo table: an RC low-pass with its cut-off at 1 kHz, measured at 100 frequencies from
        /// 0.1 to 100 kHz in log steps.
        /// </summary>
        public double[] Demo_chADataArray               = DemoTable(0),     /* 频率 kHz */
                        Demo_chBDataArray               = DemoTable(1),     /* chB/chA */
                        Demo_PhaseArray                 = DemoTable(2);     /* 相位 */
        /// <summary>
        /// Set back to 0 by but_nail together with iCnt.
        /// </summary>
        public int DemoCnt                              = 0;

        private static double[] NewHistory()
        {
            double[] a = new double[HistoryLength];
            for (int i = 0; i < a.Length; i++)
            {
                // NaN rather than the default 0, so a slot with no sample cannot be mistaken for a
                // measured zero.
                a[i] = double.NaN;
            }
            return a;
        }

        /// <summary>
        /// Column 0 the frequency in kHz, 1 the gain, 2 the phase lag in degrees.
        /// </summary>
        private static double[] DemoTable(int column)
        {
            double[] a = new double[FilteredDataMaxNum];
            for (int i = 0; i < a.Length; i++)
            {
                // Spreads 100 points evenly in log10 from 0.1 to 100: i = 0 gives 0.1, i = 33
                // gives 0.1 * 1000^(1/3) = 1.0, and i = 99 gives 0.1 * 1000 = 100.
                double f = 0.1 * Math.Pow(1000, i / 99.0);
                // At f = 1 the gain is 1 / sqrt(2), about 0.707, and the phase is atan(1) = 45
                // degrees.
                a[i] = (column == 0) ? f : (column == 1) ? 1 / Math.Sqrt(1 + f * f) : Math.Atan(f) * 180 / Math.PI;
            }
            return a;
        }

        /// <summary>
        /// Marks the history from count on as NaN, so the waveform views draw only this run.
        /// </summary>
        public void DataValidate(int count)
        {
            // count 0 clears every slot, and a count of HistoryLength or more clears nothing; a
            // negative count throws IndexOutOfRangeException.
            for (int i = count; i < HistoryLength; i++)
            {
                g_chADataArray[i] = g_chADataArrayLog[i] = double.NaN;
                g_chBDataArray[i] = g_chBDataArrayLog[i] = g_PhaseDataArray[i] = double.NaN;
            }
        }

        private void comboBox_Src_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only records the index; nothing is redrawn here.
            g_Src_SelectedIndex = comboBox_Src.SelectedIndex;
        }

        private void comboBox_X_Min_SelectedIndexChanged(object sender, EventArgs e)
        {
            g_comboBo_X_Min_Idx = comboBox_X_Min.SelectedIndex;
        }

        private void comboBox_X_Max_SelectedIndexChanged(object sender, EventArgs e)
        {
            g_comboBo_X_Max_Idx = comboBox_X_Max.SelectedIndex;
        }

        private void comboBox_Y_Min_SelectedIndexChanged(object sender, EventArgs e)
        {
            g_comboBo_Y_Min_Idx = comboBox_Y_Min.SelectedIndex;
        }

        private void comboBox_Y_Max_SelectedIndexChanged(object sender, EventArgs e)
        {
            g_comboBo_Y_Max_Idx = comboBox_Y_Max.SelectedIndex;
        }
    }
}
