/*
 * xUnit tests that drive Form1 in process. Each opens a shown form on a chosen source and
 * simulates timer ticks by calling autoHandler directly, so no test waits on autoTimer. Device
 * input goes in as text through DeviceLine, and results are read from public fields, or through
 * reflection for private axis limits. The expected counts rest on the demo table's 100 entries and
 * on a run filling set 0 first.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OpenSource_LANLAFEN_A02;
using Xunit;

public class FormTests
{
    static Form1 Open(int source)
    {
        // An invariant UI culture keeps the resource lookups independent of the test machine's
        // language.
        Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        Form1 f = new Form1();
        f.Show();
        // Setting the index after Show means Form1_Load has already run, and the change handler
        // copies the index into g_Src_SelectedIndex.
        f.comboBox_Src.SelectedIndex = source;
        return f;
    }

    static void Tick(Form1 f, int n)
    {
        // Calls the tick handler directly n times, so ticks are synchronous and do not depend on
        // autoTimer.
        for (int i = 0; i < n; i++) f.autoHandler(null, null);
    }

    static double Field(Form1 f, string name)
    {
        // Reads a private instance field of type double. A wrong name makes GetField return null,
        // and the call then throws.
        return (double)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
    }

    [Fact]
    public void StartRunsTheTimerAndPauseEnablesPinAndSave()
    {
        using (Form1 f = Open(1))
        {
            // The first click starts the timer and the second pauses it; pin and save are expected
            // to be enabled only while paused.
            f.but_StartDevice.PerformClick();
            Assert.True(f.autoTimer.Enabled);
            Assert.Equal("Pause", f.but_StartDevice.Text);
            Assert.False(f.but_nail.Enabled || f.butt_SaveFiles.Enabled);

            f.but_StartDevice.PerformClick();
            Assert.False(f.autoTimer.Enabled);
            Assert.Equal("Start", f.but_StartDevice.Text);
            Assert.True(f.but_nail.Enabled && f.butt_SaveFiles.Enabled);
        }
        using (Form1 f = Open(0))
        {
            for (int i = 1; i <= 100; i++)
            {
                // Frequencies rise from 1.001 to 1.1, with chB at index 3 = 1 and chA at index 8 =
                // 2.
                f.DeviceLine(string.Format(CultureInfo.InvariantCulture, "{0},0,0,1,0,0,0,0,2", 1 + i / 1000.0));
                Tick(f, 1);
            }
            f.pictureBox_XY.DrawToBitmap(new Bitmap(100, 100), new Rectangle(0, 0, 100, 100));
            f.DeviceLine("1.5,0,0,1,0,0,0,0,2");
            Tick(f, 1);
            f.but_StartDevice.PerformClick();
            f.but_StartDevice.PerformClick();
            // The set is expected to stop at slot 99, and that slot to hold the newest frequency,
            // 1.5.
            Assert.Equal(99, f.m_structFiltDataSet[0].CurrentIdx);
            Assert.Equal(1.5, f.m_structFiltDataSet[0].XdataFilt[99]);
        }
    }

    [Fact]
    public void DemoRunTakesTheTableAndStopsAtItsEnd()
    {
        using (Form1 f = Open(1))
        {
            // 120 ticks run past the 100-entry demo table, so iCnt is expected to stop at 99 with
            // slot 99 still NaN.
            Tick(f, 120);
            Assert.Equal(99, f.iCnt);
            Assert.True(double.IsNaN(f.g_chADataArray[99]));
            for (int i = 0; i < 99; i++)
            {
                Assert.Equal(f.Demo_chADataArray[i], f.g_chADataArray[i]);
                Assert.Equal(f.Demo_chBDataArray[i], f.g_chBDataArray[i]);
                Assert.Equal(f.Demo_PhaseArray[i], f.g_PhaseDataArray[i]);
            }
            Form1.FILTERED_DATA_SET set = f.m_structFiltDataSet[0];
            Assert.Equal(98, set.CurrentIdx);
            Assert.Equal(f.Demo_PhaseArray[0], set.PhasedataFilt[0]);
            // The filtered frequencies must rise strictly.
            for (int i = 1; i <= set.CurrentIdx; i++) Assert.True(set.XdataFilt[i] > set.XdataFilt[i - 1]);
        }
    }

    [Fact]
    public void AxisComboAtAutoWidensTheRange()
    {
        using (Form1 f = Open(1))
        {
            // Index 0, the automatic setting going by the test name, should make Max_X follow the
            // last demo frequency taken.
            f.comboBox_X_Max.SelectedIndex = 0;
            Tick(f, 120);
            Assert.Equal(f.Demo_chADataArray[98], Field(f, "Max_X"));
            Assert.Equal(10, Field(f, "Max_Y"));
        }
    }

    [Fact]
    public void LanguageFileSelectsEnglishElseChinese()
    {
        string file = Path.Combine(Application.StartupPath, "initsettings.txt");
        try
        {
            // A third line reading "english" selects English captions. The finally block deletes
            // the file, so later forms see the default language.
            File.WriteAllLines(file, new[] { "COM1", "9600", "english" });
            using (Form1 f = Open(1))
            {
                Assert.Equal("Pin", f.but_nail.Text);
                Assert.Equal("Demo", f.comboBox_Src.Text);
            }
        }
        finally
        {
            File.Delete(file);
        }
        using (Form1 f = Open(1))
        {
            Assert.Equal("钉住", f.but_nail.Text);
        }
    }

    [Fact]
    public void DeviceFramesFeedGetData()
    {
        using (Form1 f = Open(0))
        {
            // Before any frame, every index reads 0.
            Assert.Equal(0, f.GetData(3));
            f.DeviceLine("1.5,0,30,0.5,0,0,0,0,2");
            // "x" fails to parse, and an empty line splits into one empty field that also fails,
            // so both lines are dropped and the first frame stays.
            f.DeviceLine("2,0,x,1");
            f.DeviceLine("");
            Assert.Equal(30, f.GetData(2));
            // An index past the end of the frame reads 0.
            Assert.Equal(0, f.GetData(40));

            Tick(f, 1);
            Assert.Equal(1.5, f.g_chADataArray[0]);
            // 0.25 is the chB value 0.5 divided by the chA value 2.
            Assert.Equal(0.25, f.g_chBDataArray[0]);
            Assert.Equal(30, f.g_PhaseDataArray[0]);
        }
    }

    [Fact]
    public void XYViewGridKeepsOnePointPerInterval()
    {
        using (Form1 f = Open(1))
        {
            f.pictureBox_XY.DrawToBitmap(new Bitmap(100, 100), new Rectangle(0, 0, 100, 100));
            double[] grid = new double[f.m_XAxisInfo.XAxisCNT];
            Array.Copy(f.m_XAxisInfo.XAxis, grid, grid.Length);
            // The default range gives 13 grid values from 0.01 to 100.
            Assert.Equal(new[] { 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1, 2, 5, 10, 20, 50, 100 }, grid);

            Tick(f, 120);
            Form1.FILTERED_DATA_SET set = f.m_structFiltDataSet[0];
            Assert.Equal(8, set.CurrentIdx);
            for (int i = 1; i <= set.CurrentIdx; i++)
            {
                // FindLastIndex gives the grid interval of each X, and each kept point must fall
                // in a later interval than the one before it.
                Assert.True(Array.FindLastIndex(grid, v => v <= set.XdataFilt[i]) > Array.FindLastIndex(grid, v => v <= set.XdataFilt[i - 1]));
            }
        }
    }

    [Fact]
    public void PinStartsTheNextSetAndSaveWritesBoth()
    {
        using (Form1 f = Open(1))
        {
            Tick(f, 120);
            f.but_StartDevice.PerformClick();
            f.but_StartDevice.PerformClick();
            f.but_nail.PerformClick();
            Assert.Equal(1, f.FiltDatSetIDX);
            Assert.Matches("^\\d\\d:\\d\\d:\\d\\d$", f.m_structFiltDataSet[0].strInfo);
            // Pinning keeps the first run's 99 slots in set 0.
            Assert.Equal(98, f.m_structFiltDataSet[0].CurrentIdx);
            Assert.Equal("Live", f.m_structFiltDataSet[1].strInfo);

            Tick(f, 120);
            Assert.Equal(98, f.m_structFiltDataSet[1].CurrentIdx);

            string csv = Path.Combine(Path.GetTempPath(), "plotter-test.csv");
            f.SaveFiles(csv);
            string[] lines = File.ReadAllLines(csv);
            Assert.Equal(200, lines.Length);
            Assert.Equal(f.m_structFiltDataSet[0].strInfo, lines[0]);
            Assert.Equal("Live", lines[100]);
            Assert.Equal(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", f.Demo_chADataArray[0], f.Demo_chBDataArray[0], f.Demo_PhaseArray[0]), lines[101]);
            // The PNG snapshot is written beside the CSV and must not be empty.
            Assert.True(new FileInfo(Path.ChangeExtension(csv, ".png")).Length > 0);
        }
    }
}
