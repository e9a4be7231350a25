/*
 * A WinForms form that samples two values on a 200 ms timer, from GetData when g_Src_SelectedIndex
 * is 0 or from the demo arrays when it is 1. autoHandler scales each sample and stores it, with
 * its log form, at iCnt in the g_ch arrays. It widens the axis bounds whose combo index is 0,
 * thins the samples into the active colored set at FiltDatSetIDX using the X grid in m_XAxisInfo,
 * and invalidates the four plots. The Start/Pause button turns the timer on and off and adds the
 * last reading on pause. The paint handlers draw the first 1000 raw samples, and the TriRect
 * helpers build triangle marker paths.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Timers;

namespace OpenSource_LANLAFEN_A02
{
    /************************************************************/
    public partial class Form1 : Form
    {
        public float m_PhasePangle      = 180;

        public SolidBrush m_Brush_Green = new SolidBrush(Color.Green);

        public PointF m_MousePt     = new PointF(0, 0);
        public Font m_AxisFont      = new Font("Arial", 8, FontStyle.Regular);
        public SolidBrush m_AxisBrush = new SolidBrush(Color.Black);

        public SolidBrush m_Brush_Blue = new SolidBrush(Color.Blue);
        public byte m_PresentationMode                  = 1;

        public string m_StrXAxis                        = "x:F(K Hz)";
        public string m_StrYAxis                        = "y:(chB/chA)";
        public string m_StrPMode                        = "";
        public string m_StrDBorNot                      = "";

        /************************************************************/

        public int y_Axis_Index                        = 100;

        public int m_Axis_Margin                        = 70;
        public int m_Axis_Margin_Small                  = 60;

        //XY轴上图形范围
        double Min_X = 0.01, Max_X = 100,
               Min_Y = 0.01, Max_Y = 10;

        /// <summary>
        /// Log-axis bounds, in the units of MAX_Y_INIT_VALUE_LOG * log10(value). The start value of
        /// Max_Ylog equals the log form of Max_Y = 10, since log10(10) is 1. autoHandler overwrites
        /// these bounds, like the linear ones above, only when the matching combo index is 0.
        /// </summary>
        double Max_Xlog = 40, Min_Xlog = -40,
               Max_Ylog = MAX_Y_INIT_VALUE_LOG, Min_Ylog = -40;

        /// <summary>
        /// A value of 0 lets autoHandler set the matching bound from incoming samples. With any
        /// other value, autoHandler leaves that bound as it is.
        /// </summary>
        public double g_comboBo_X_Min_Idx               = 1,
                      g_comboBo_X_Max_Idx               = 1,
                      g_comboBo_Y_Min_Idx               = 1,
                      g_comboBo_Y_Max_Idx               = 1;

        public int DatSetIntervalPixa                   = 60;

        public string str_Yshow_type                    = "v";

        public int m_Axis_Chart2Margin                  = 30;
        public int m_Axis_Chart2Margin_Small            = 20;

        /// <summary>
        /// One colored curve. The five arrays are parallel and share one index. The code treats
        /// CurrentIdx as the index of the last filled slot, not as a count: after the first sample
        /// it is 0 and slot 0 holds data. Elements of m_structFiltDataSet are edited in place
        /// through the array index. Copying one into a local struct and changing the copy would
        /// leave the array unchanged.
        /// </summary>
        public struct FILTERED_DATA_SET
        {     
            public int                CurrentIdx;      /* 彩色数据的当前数据总数 */
            public string             strInfo;
            public double[]           XdataFilt,          YdataFilt,
                                      XLOGdataFilt,       YLOGdataFilt,
                                      PhasedataFilt;              /* 每个彩色数据集中的100个数 */
            public Color              FiltColor;
            public Pen                FiltPen, FiltPenPhase;
            public SolidBrush         FiltBrush;
        };

        /// <summary>
        /// The constructor gives colors to indices 0 through 9, so FilteredDataSetNumLimit must be
        /// at least 10.
        /// </summary>
        public FILTERED_DATA_SET[] m_structFiltDataSet  = new FILTERED_DATA_SET[FilteredDataSetNumLimit];        


        /// <summary>
        /// X grid used to thin samples in autoHandler. Only the first XAxisCNT entries count. With
        /// fewer than two entries no interval is searched.
        /// </summary>
        public struct XAXISINFO
        {
            public double[] XAxis;
            public int      XAxisCNT;
        };

        public XAXISINFO m_XAxisInfo                    = new XAXISINFO();

        public struct POLAR_AXIS_INFO
        {
            public double   d1forPixar;

            public PointF   CenterPt;

            public Pen      PolarCenterlPen,
                            PolarAisPen;
        };

        public POLAR_AXIS_INFO m_Polar_Axis_Info        = new POLAR_AXIS_INFO();
        private bool   gFit__NO_On                      = true;

        private Pen    LeastPen                         = new Pen(Color.Purple, 2),
                       Fit2OrderPen                     = new Pen(Color.Blue, 2),
                       FitLOGPen                        = new Pen(Color.Green, 2),
                       FitzhishuPen                     = new Pen(Color.Red, 2),
                       FitLinearPen                     = new Pen(Color.Orange, 2),
                       MeasurePen                       = new Pen(Color.Blue, 1),
                       MeasurePen2                      = new Pen(Color.Red, 1);   /* 添加曲线红色笔 */

        public bool m_PP_source                         = true;

        private int IndicatorWidth                      = 26;
        private PointF TriIndicatorPos                  = new PointF(0, 0);
        private PointF TriIndicatorPos2                 = new PointF(30, 30);

        public SolidBrush m_Sbrush_Zero0                = new SolidBrush(Color.FromArgb(255, 0, 70, 225));
        public SolidBrush m_Sbrush_Zero1                = new SolidBrush(Color.FromArgb(180, Color.Red));/* 添加一个Red色的画刷 */

        private Point CurrentMousePt                    = new Point(0, 0);
        private RectangleF TriIndiRect                  = new RectangleF(0, 0, 0, 0);
        private RectangleF TriIndiRect2                 = new RectangleF(0, 0, 0, 0);

        /// <summary>
        /// Sized to the coefficient counts: three for a second-order fit, four for third-order, and
        /// two for each two-parameter fit.
        /// </summary>
        private double[] rs_2Order                      = new double[3];
        private double[] rs_3Order                      = new double[4];
        private double[] rsExponentialPara              = new double[2];
        private double[] rsLog                          = new double[2];
        private double[] rsLinear                       = new double[2];

        /// <summary>
        /// autoHandler multiplies every Y sample by this before storing it and taking its log. A
        /// value of 1 leaves samples unchanged.
        /// </summary>
        public double m_Scale                           = 1;

        public Form1()
        {
            // Runs before InitializeComponent so that the UI culture chosen here applies when the
            // controls load their localized resources.
            InitLanguage();

            InitializeComponent();

            // The timer starts disabled with AutoReset false. The Start branch of
            // but_StartDevice_Click sets AutoReset to true; without that, only one Elapsed event
            // would fire after each Start.
            autoTimer = new System.Timers.Timer(200);
            autoTimer.Elapsed += new System.Timers.ElapsedEventHandler(autoHandler);//&#21040;&#36798;&#26102;&#38388;&#30340;&#26102;&#20505;&#25191;&#34892;&#20107;&#20214;   
            autoTimer.AutoReset = false;//&#35774;&#32622;&#26159;&#25191;&#34892;&#19968;&#27425;&#65288;false&#65289;&#36824;&#26159;&#19968;&#30452;&#25191;&#34892;&#65288;true&#65289;   
            // Ticks run on the UI thread, one at a time, between clicks and paints.
            autoTimer.SynchronizingObject = this;
            autoTimer.Enabled = false;//&#26159;&#21542;&#25191;&#34892;&#20107;&#20214;&#65288;&#23454;&#38469;&#19978;&#26159;&#21542;&#35302;&#21457;elapsed&#20107;&#20214;&#65289;
            but_StartDevice.Text = "Start";

            // Colors must be set before the loop below, because each set's pens and brush are
            // built from FiltColor.
            m_structFiltDataSet[0].FiltColor = Color.Red;
            m_structFiltDataSet[1].FiltColor = Color.Blue;
            m_structFiltDataSet[2].FiltColor = Color.Green;
            m_structFiltDataSet[3].FiltColor = Color.Gray;
            m_structFiltDataSet[4].FiltColor = Color.Purple;
            m_structFiltDataSet[5].FiltColor = Color.DeepPink;
            m_structFiltDataSet[6].FiltColor = Color.Chocolate;
            m_structFiltDataSet[7].FiltColor = Color.DarkCyan;
            m_structFiltDataSet[8].FiltColor = Color.Black;
            m_structFiltDataSet[9].FiltColor = Color.MediumAquamarine;

            // Each set gets its own arrays of FilteredDataMaxNum entries, a solid pen for the
            // magnitude curve, and a dotted pen of the same color for the phase curve.
            for (int i = 0; i < FilteredDataSetNumLimit; i++)
            {
                m_structFiltDataSet[i].XdataFilt = new double[FilteredDataMaxNum];
                m_structFiltDataSet[i].XLOGdataFilt = new double[FilteredDataMaxNum];
                m_structFiltDataSet[i].YdataFilt = new double[FilteredDataMaxNum];
                m_structFiltDataSet[i].YLOGdataFilt = new double[FilteredDataMaxNum];
                m_structFiltDataSet[i].PhasedataFilt = new double[FilteredDataMaxNum];

                m_structFiltDataSet[i].CurrentIdx = 0;
                m_structFiltDataSet[i].strInfo = "Live";
                m_structFiltDataSet[i].FiltPen = new Pen(m_structFiltDataSet[i].FiltColor, 2);
                m_structFiltDataSet[i].FiltPenPhase = new Pen(m_structFiltDataSet[i].FiltColor, 2);
                m_structFiltDataSet[i].FiltPenPhase.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                m_structFiltDataSet[i].FiltBrush = new SolidBrush(m_structFiltDataSet[i].FiltColor);
            }

            m_XAxisInfo = new XAXISINFO();
            m_XAxisInfo.XAxis = new double[FilteredDataMaxNum];
            // A count of 0 makes the grid search in autoHandler run no iterations, so the
            // threshold stays at the last stored X until a grid is filled in.
            m_XAxisInfo.XAxisCNT = 0;

            m_Polar_Axis_Info.d1forPixar = 0;
            m_Polar_Axis_Info.CenterPt = new PointF(0, 0);
            m_Polar_Axis_Info.PolarCenterlPen = new Pen(Color.Orange, 2);
            m_Polar_Axis_Info.PolarAisPen = new Pen(Color.Black, 1);

            m_Polar_Axis_Info.PolarAisPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;


        }

        /// <summary>
        /// Sets bylanguage to 1 (English) when the third line of initsettings.txt is "english" in
        /// any case or with surrounding spaces, when that line is blank, or when reading the file
        /// throws. A missing file, an empty file, fewer than three lines, or any other text leaves
        /// the value at 0.
        /// </summary>
        private void InitLanguage()//&#21021;&#22987;&#21270;语言
        {
            bylanguage = 0;//默认当前语言是中文

            string file = Application.StartupPath + "\\initsettings.txt";

            if (File.Exists(file))
            {
                try
                {
                    // This reader only checks that the file has a first line. The setting itself
                    // comes from the third line, which ReadAllLines reads again below.
                    StreamReader sr = File.OpenText(file);
                    string s = sr.ReadLine();

                    if (s != null)
                    {
                        string[] str = File.ReadAllLines(file);

                        if (str.Length >= 3)
                        {
                            s = str[2].Trim().ToLower();

                            if (s.Equals("english") || string.IsNullOrEmpty(s))
                            {
                                bylanguage = 1;
                            }


                        }
                    }

                    sr.Close();
                    sr.Dispose();
                }
                catch (Exception)
                {
                    bylanguage = 1;
                }
            }

            // Only the English choice changes the thread's UI culture. Otherwise the culture stays
            // as it was.
            if (bylanguage.Equals((byte)1))//设置语言为english
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            }
        }

        /// <summary>
        /// Runs once per timer tick on the UI thread. It builds one X/Y pair, drops it if it is
        /// unusable, stores it at iCnt, updates the automatic bounds, may append it to the active
        /// set, and then advances iCnt. Each early return leaves iCnt unchanged, so the next tick
        /// reuses the same slot.
        /// </summary>
        public  void autoHandler(object source, ElapsedEventArgs e)                /*定时处理函数*/
        {
            if (g_Src_SelectedIndex == 0)                                          /*来源于串口数据*/
            {
                // An axis index equal to FilteredDataMaxNum gives the ratio GetData(3)/GetData(8).
                // An index of 101 gives the inverse ratio, and an index below 100 reads that
                // GetData index directly. For index 101 with GetData(3) equal to 0, no branch
                // assigns, and Data_X keeps the previous tick's value.
                if ((x_Axis_Index == FilteredDataMaxNum) && GetData(8) != 0) /*除运算*/
                {
                    Data_X = GetData(3) / GetData(8);
                }
                else if ((x_Axis_Index == 101) && GetData(3) != 0)           /*除运算*/
                {
                    Data_X = GetData(8) / GetData(3);
                }
                else if (x_Axis_Index < 100)
                {
                    Data_X = GetData(x_Axis_Index);
                }

                // Resetting to 0 means that if no branch below matches, the sample is dropped by
                // the positivity check.
                Data_Y = 0;

                // The RMS choice takes precedence over PP. Under RMS, y index 3 reads GetData(16),
                // other indices below 100 read GetData(24), and the ratio indices divide those
                // two. For example, with index 101, GetData(16) = 2 and GetData(24) = 5 give
                // Data_Y = 2.5.
                if (m_RMS_source)
                {
                    if ((y_Axis_Index == FilteredDataMaxNum) && (GetData(24) != 0)) /*除运算*/
                    {
                        Data_Y = GetData(16) / GetData(24);
                    }
                    else if ((y_Axis_Index == 101) && (GetData(16) != 0))           /*除运算*/
                    {
                        Data_Y = GetData(24) / GetData(16);
                    }
                    else if (y_Axis_Index == 3)
                    {
                        Data_Y = GetData(16);
                    }
                    else if (y_Axis_Index < 100)
                    {
                        Data_Y = GetData(24);
                    }
                }
                else if (m_PP_source)
                {
                    if ((y_Axis_Index == FilteredDataMaxNum) && (GetData(8) != 0)) /*除运算*/
                    {
                        Data_Y = GetData(3) / GetData(8);
                    }
                    else if ((y_Axis_Index == 101) && (GetData(3) != 0))           /*除运算*/
                    {
                        Data_Y = GetData(8) / GetData(3);
                    }
                    else if (y_Axis_Index < 100)
                    {
                        Data_Y = GetData(y_Axis_Index);
                    }
                }                
                
                // Log10 of zero or a negative number would not give a finite value, so such
                // samples are discarded before anything is stored or redrawn.
                if ((Data_X <= 0) || (Data_Y <= 0))
                {
                    return;
                }

                if (m_bPhase)
                {
                    // Phase is reduced by the compensation value and floored at 0.
                    g_PhaseDataArray[iCnt] = GetData(2) - m_phaseCompensa_para;
                    if (g_PhaseDataArray[iCnt] < 0)
                    {
                        g_PhaseDataArray[iCnt] = 0;
                    }
                }
            }
            else if (g_Src_SelectedIndex == 1)                                          /*来源于Demo数据*/
            {
                // The demo value is read at DemoCnt before the increment; the phase below reads
                // that same entry.
                Data_X = Demo_chADataArray[DemoCnt];
                Data_Y = Demo_chBDataArray[DemoCnt] + m_RandomY;
                // The comparison uses DemoCnt before the increment. For example, DemoCnt 98 reads
                // entry 98, becomes 99, and stores the sample. The next tick reads entry 99, finds
                // 99 >= 99, sets DemoCnt back to 99 and returns. After that, every tick returns
                // without storing, so entries 0 through 98 are the ones kept.
                if (DemoCnt++ >= 99)
                {
                    DemoCnt = 99;
                    return;
                }
                if (m_bPhase)
                {
                    // DemoCnt - 1 is the entry read above, because the counter has already been
                    // incremented.
                    g_PhaseDataArray[iCnt] = Demo_PhaseArray[DemoCnt - 1] + m_RandomP - m_phaseCompensa_para;
                    if (g_PhaseDataArray[iCnt] < 0)
                    {
                        g_PhaseDataArray[iCnt] = 0;
                    }

                }
            }
            //改变RMS PP时，需要缩放
            Data_Y = Data_Y * m_Scale;
            /**参数赋值进行拷贝，只有在该函数中可使用lock进行互斥。**/
            g_chADataArray[iCnt] = Data_X;
            // Log form scaled by MAX_Y_INIT_VALUE_LOG. For example, Data_X = 100 gives 2 *
            // MAX_Y_INIT_VALUE_LOG, and Data_X = 1 gives 0.
            g_chADataArrayLog[iCnt] = MAX_Y_INIT_VALUE_LOG * Math.Log10(Data_X);
            g_chBDataArray[iCnt] = Data_Y;
            g_chBDataArrayLog[iCnt] = MAX_Y_INIT_VALUE_LOG * Math.Log10(Data_Y);//&#36716;&#25442;20logF
            // A scaled Y that is zero or negative is left in the arrays, but iCnt does not
            // advance, so the next good sample overwrites that slot.
            if (g_chBDataArray[iCnt] <= 0)
            {
                return;
            }


            /*更新XY的范围*/
            if (iCnt == 0)
            {
                // The first slot restarts the active set: CurrentIdx goes back to 0 and slot 0
                // takes this sample.
                m_structFiltDataSet[FiltDatSetIDX].CurrentIdx = 0;
                m_structFiltDataSet[FiltDatSetIDX].XdataFilt[0] = Data_X;
                m_structFiltDataSet[FiltDatSetIDX].XLOGdataFilt[0] = g_chADataArrayLog[0];
                m_structFiltDataSet[FiltDatSetIDX].YdataFilt[0] = Data_Y;
                m_structFiltDataSet[FiltDatSetIDX].YLOGdataFilt[0] = g_chBDataArrayLog[0];
                m_structFiltDataSet[FiltDatSetIDX].PhasedataFilt[0] = g_PhaseDataArray[iCnt];

                if (m_structFiltDataSet[FiltDatSetIDX].PhasedataFilt[0] < 0)
                {
                    m_structFiltDataSet[FiltDatSetIDX].PhasedataFilt[0] = 0;
                }




                // The minimum blocks run before the maximum blocks, because each automatic maximum
                // is seeded from Min_X or Min_Y. That value is this sample only if the minimum is
                // automatic too; otherwise it is the fixed minimum, which later ticks raise.
                if (g_comboBo_X_Min_Idx == 0)
                {
                    Min_X = g_chADataArray[iCnt];
                    Min_Xlog = g_chADataArrayLog[iCnt];
                }

                if (g_comboBo_Y_Min_Idx == 0)
                {
                    Min_Y = g_chBDataArray[iCnt];
                    Min_Ylog = g_chBDataArrayLog[iCnt];
                }

                if (g_comboBo_Y_Max_Idx == 0)
                {
                    Max_Y = Min_Y;
                    Max_Ylog = Min_Ylog;
                }

                if (g_comboBo_X_Max_Idx == 0)
                {
                    Max_X = Min_X;
                    Max_Xlog = Min_Xlog;
                }
            }
            else
            {
                // After the first slot, the automatic bounds in this method only widen, never
                // narrow, until iCnt wraps back to 0.
                if (g_comboBo_X_Min_Idx == 0)
                {
                    if (Min_X > g_chADataArray[iCnt]) Min_X = g_chADataArray[iCnt];
                    if (Min_Xlog > g_chADataArrayLog[iCnt]) Min_Xlog = g_chADataArrayLog[iCnt];
                }

                if (g_comboBo_X_Max_Idx == 0)
                {
                    if (Max_X < g_chADataArray[iCnt]) Max_X = g_chADataArray[iCnt];
                    if (Max_Xlog < g_chADataArrayLog[iCnt]) Max_Xlog = g_chADataArrayLog[iCnt];
                }

                if (g_comboBo_Y_Min_Idx == 0)
                {
                    if (Min_Y > g_chBDataArray[iCnt]) Min_Y = g_chBDataArray[iCnt];
                    if (Min_Ylog > g_chBDataArrayLog[iCnt]) Min_Ylog = g_chBDataArrayLog[iCnt];
                }

                if (g_comboBo_Y_Max_Idx == 0)
                {
                    if (Max_Y < g_chBDataArray[iCnt]) Max_Y = g_chBDataArray[iCnt];
                    if (Max_Ylog < g_chBDataArrayLog[iCnt]) Max_Ylog = g_chBDataArrayLog[iCnt];
                }
            }

            int Vi = 0;
            int iCurrentIdx = 0;
            // Thinning step. The grid interval [XAxis[Vi], XAxis[Vi+1]) that holds the last stored
            // X supplies its upper edge as the threshold. For example, with the grid 1, 2, 5, 10
            // and a last stored X of 2.3, the threshold is 5: a sample at 4.8 is skipped and one
            // at 5.1 is appended. If no interval holds the last X, the threshold is the last X
            // itself.
            double x_Threshold = m_structFiltDataSet[FiltDatSetIDX].XdataFilt[m_structFiltDataSet[FiltDatSetIDX].CurrentIdx];

            for (Vi = 0; Vi < m_XAxisInfo.XAxisCNT - 1; Vi++)
            {
                if (x_Threshold >= m_XAxisInfo.XAxis[Vi] && x_Threshold < m_XAxisInfo.XAxis[Vi + 1])
                {
                    x_Threshold = m_XAxisInfo.XAxis[Vi + 1];
                    break;
                }
            }

            // The comparison is strict, so only rising X values are appended. A repeated or
            // smaller X never adds a point.
            if (Data_X > x_Threshold)
            {
                iCurrentIdx = m_structFiltDataSet[FiltDatSetIDX].CurrentIdx + 1;
                // When the set is full, CurrentIdx stays at the last slot and that slot is
                // overwritten with each new point.
                if (iCurrentIdx < FilteredDataMaxNum)
                {
                    m_structFiltDataSet[FiltDatSetIDX].CurrentIdx = iCurrentIdx;
                }
                else
                {
                    iCurrentIdx = FilteredDataMaxNum - 1;
                }

                m_structFiltDataSet[FiltDatSetIDX].XdataFilt[iCurrentIdx] = Data_X;
                m_structFiltDataSet[FiltDatSetIDX].XLOGdataFilt[iCurrentIdx] = g_chADataArrayLog[iCnt];
                m_structFiltDataSet[FiltDatSetIDX].YdataFilt[iCurrentIdx] = Data_Y;
                m_structFiltDataSet[FiltDatSetIDX].YLOGdataFilt[iCurrentIdx] = g_chBDataArrayLog[iCnt];
                m_structFiltDataSet[FiltDatSetIDX].PhasedataFilt[iCurrentIdx] = g_PhaseDataArray[iCnt];
            }





            // The check reads iCnt before the increment. A sample stored at 65536 makes the check
            // true and sets iCnt to 0, so slots 0 through 65536 are used. The g_ch and phase
            // arrays must therefore hold at least 65537 entries. Wrapping also restarts the active
            // set and the bounds on the next tick.
            if (iCnt++ >= 65536)
            {
                iCnt = 0;
            }

            pictureBox_chA.Invalidate();/* lable form box chA */
            pictureBox1_chB.Invalidate();  /* lable form box chB*/
            pictureBox_XY.Invalidate();    /* XY图 */
            chart2_1.Invalidate();           /* 指数图 */ //&#21482;&#26377;&#36825;&#20010;&#38656;&#35201;&#21018;&#26032;
        }



        #region            用户函数





        /// <summary>
        /// Appends the most recent sample, at iCnt minus 1, to the active set if its X lies beyond
        /// the last stored X, so a pause keeps the final reading even when it did not cross a grid
        /// interval. When the set is full the last slot is overwritten. Needs at least two samples.
        /// </summary>
        public void AddCurrentPoint2LastFilteredSet()
        {
            // iCnt - 1 is the slot of the last stored sample. The strict comparison skips a point
            // that autoHandler has already appended with the same X.
            if (iCnt > 1 && g_chADataArray[iCnt - 1] > m_structFiltDataSet[FiltDatSetIDX].XdataFilt[m_structFiltDataSet[FiltDatSetIDX].CurrentIdx])
            {
                int CNIdx = Math.Min(m_structFiltDataSet[FiltDatSetIDX].CurrentIdx + 1, FilteredDataMaxNum - 1);
                m_structFiltDataSet[FiltDatSetIDX].CurrentIdx = CNIdx;
                m_structFiltDataSet[FiltDatSetIDX].XdataFilt[CNIdx] = g_chADataArray[iCnt - 1];
                m_structFiltDataSet[FiltDatSetIDX].XLOGdataFilt[CNIdx] = g_chADataArrayLog[iCnt - 1];
                m_structFiltDataSet[FiltDatSetIDX].YdataFilt[CNIdx] = g_chBDataArray[iCnt - 1];
                m_structFiltDataSet[FiltDatSetIDX].YLOGdataFilt[CNIdx] = g_chBDataArrayLog[iCnt - 1];
                m_structFiltDataSet[FiltDatSetIDX].PhasedataFilt[CNIdx] = g_PhaseDataArray[iCnt - 1];
            }
        }

        /*Start开始函数*/
        private void but_StartDevice_Click(object sender, EventArgs e)
        {
            // Pausing stops the timer first, so no tick adds samples after the final point has
            // been appended.
            if (m_StartStop)
            {
                m_StartStop = false;

                but_StartDevice.Text = "Start";

                autoTimer.Enabled = false; //添加这条语句解决“Pause按钮工作不正常的问题”

                // Runs with the sample count before the last reading is added to the active set
                // and the XY and chart views are redrawn.
                DataValidate(iCnt);
                AddCurrentPoint2LastFilteredSet();
                pictureBox_XY.Invalidate();    /* XY图 */
                chart2_1.Invalidate();           /* 指数图 */ //&#21482;&#26377;&#36825;&#20010;&#38656;&#35201;&#21018;&#26032;

                // The nail and save buttons are enabled only while paused, and Start disables them
                // again while the timer is changing the data.
                but_nail.Enabled = true;
                butt_SaveFiles.Enabled = true;
            }
            else
            {
                m_StartStop = true;

                but_StartDevice.Text = "Pause";

                autoTimer.AutoReset = true; //修改为true，解决“Pause button works unproperly”的问题。
                autoTimer.Enabled = true;

                but_nail.Enabled = false;
                butt_SaveFiles.Enabled = false;


            }
        }

        #endregion

        #region            绘图处理函数

        /******************************绘制波形图*******************************/
        private void pictureBox_chA_Paint(object sender, PaintEventArgs e)
        {
            // Draws the first 1000 slots of g_chADataArray across the full width, scaled
            // vertically between Min_X and Max_X. For example, with width 500 each step is 0.5 px;
            // with height 200, Min_X 0 and Max_X 100, a value of 25 lands at y = 200 - 25*2 = 150.
            // A zero range gives a scale of 0, which puts every point on the bottom edge.
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.Black, 1);
            float p_x1 = 0;
            float p_y1 = 0, p_y2 = 0;
            int picture_w = pictureBox_chA.Width, picture_h = pictureBox_chA.Height;
            int iMax_Cnt = 500 * 2;
            int io_x = 0;
            int io_y = 0;
            float interval = (float)picture_w / iMax_Cnt;
            float y_Range = (float)(Max_X - Min_X);
            float y_Scale = 0;

            if (y_Range == 0)
            {
                y_Scale = 0;
            }
            else
            {
                y_Scale = picture_h / y_Range;
            }

            for (int i = 0; i < iMax_Cnt - 1; i++)
            {
                p_x1 = io_x + i * interval;
                p_y1 = io_y + picture_h - (float)((g_chADataArray[i] - Min_X) * y_Scale);
                p_y2 = io_y + picture_h - (float)((g_chADataArray[i + 1] - Min_X) * y_Scale);

                // A segment is skipped only when an end point is NaN; infinite values are still
                // drawn.
                if ((float.IsNaN(p_y1)) || (float.IsNaN(p_y2)))
                {
                    continue;
                }

                g.DrawLine(pen, p_x1, p_y1, p_x1 + interval, p_y2);
            }
            // The pen is created on each paint and released here.
            pen.Dispose();

        }

        private void pictureBox1_chB_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as the chA handler, but over g_chBDataArray, scaled between Min_Y and
            // Max_Y.
            Graphics g = e.Graphics;
            Pen pen = new Pen(Color.DarkGray, 1);
            float p_x1 = 0;
            float p_y1 = 0, p_y2 = 0;
            int picture_w = pictureBox1_chB.Width, picture_h = pictureBox1_chB.Height;
            int iMax_Cnt = 500 * 2;
            int io_x = 0;
            int io_y = 0;
            float interval = (float)picture_w / iMax_Cnt;
            float y_Scale = 1.0f;    /* 定义为标称浮点数，保证即使会越界也可以允许不充满量程 */
            float y_Range = (float)(Max_Y - Min_Y);

            if (y_Range == 0)
            {
                y_Scale = 0;
            }
            else
            {
                y_Scale = picture_h / y_Range;
            }

            for (int i = 0; i < iMax_Cnt - 1; i++)
            {
                p_x1 = io_x + i * interval;
                p_y1 = io_y + picture_h - (float)((g_chBDataArray[i] - Min_Y) * y_Scale);
                p_y2 = io_y + picture_h - (float)((g_chBDataArray[i + 1] - Min_Y) * y_Scale);

                if ((float.IsNaN(p_y1)) || (float.IsNaN(p_y2)))
                {
                    continue;
                }

                g.DrawLine(pen, p_x1, p_y1, p_x1 + interval, p_y2);
            }
            pen.Dispose();

        }






        /// <summary>
        /// Builds a new triangle path with its apex at (x, y) pointing left and a vertical base at
        /// x + width spanning height. For example, x 10, y 50, width 26, height 20 gives (10,50),
        /// (36,40), (36,60). The caller owns the disposable path.
        /// </summary>
        private GraphicsPath TriRect(float x, float y, float width, float height)
        {
            GraphicsPath path = new GraphicsPath();


            path.AddLine(x, y, x + width, y - height / 2);
            path.AddLine(x + width, y - height / 2, x + width, y + height / 2);
            path.AddLine(x + width, y + height / 2, x, y);

            return path;

        }


        /// <summary>
        /// The parameter order here is height, then width. The triangle points down: its flat top
        /// edge lies at y from x - width/2 to x + width/2, and its apex is at (x, y + height/2).
        /// </summary>
        private GraphicsPath TriRect2(float x, float y, float height, float width)
        {
            GraphicsPath path = new GraphicsPath();

            path.AddLine(x, y + height / 2, x - width / 2, y);
            path.AddLine(x - width / 2, y, x + width / 2, y);
            path.AddLine(x + width / 2, y, x, y + height / 2);

            return path;

        }

        /// <summary>
        /// Also takes height before width. Its apex is at (x + width, y) pointing right, and its
        /// vertical base is at x, spanning from y - height/2 to y + height/2.
        /// </summary>
        private GraphicsPath TriRect3(float x, float y, float height, float width)
        {
            GraphicsPath path = new GraphicsPath();


            path.AddLine(x + width, y, x, y - height / 2);
            path.AddLine(x, y - height / 2, x, y + height / 2);
            path.AddLine(x, y + height / 2, x + width, y);

            return path;
        }

        #endregion
    }
}
