using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace OpenSource_LANLAFEN_A02
{
    /************************************************************/
    public partial class Form1
    {
        private SerialPort m_Port;

        /// <summary>
        /// Newest frame from the instrument; null before any.
        /// </summary>
        private double[] m_Frame;

        /// <summary>
        /// Opens the instrument's port: line 1 of initsettings.txt the port name, line 2 the baud
        /// rate (COM1 at 9600 without the file). A port that cannot be opened leaves the live
        /// source empty.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            string name = "COM1";
            int baud = 9600;
            string file = Application.StartupPath + "\\initsettings.txt";

            try
            {
                if (File.Exists(file))
                {
                    string[] str = File.ReadAllLines(file);
                    if (str.Length >= 1 && str[0].Trim() != "")
                    {
                        name = str[0].Trim();
                    }
                    int b;
                    if (str.Length >= 2 && int.TryParse(str[1].Trim(), out b))
                    {
                        baud = b;
                    }
                }

                SerialPort port = new SerialPort(name, baud);
                port.Open();
                m_Port = port;

                // Mono raises no DataReceived, so a background thread reads the lines.
                Thread reader = new Thread(() => ReadDevice(port));
                reader.IsBackground = true;
                reader.Start();
            }
            catch (Exception)
            {
                // The live source stays empty; the demo still works.
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_Port != null)
            {
                m_Port.Close();
            }
        }

        private void ReadDevice(SerialPort port)
        {
            try
            {
                while (port.IsOpen)
                {
                    DeviceLine(port.ReadLine());
                }
            }
            catch (Exception)
            {
                // The port was closed.
            }
        }

        /// <summary>
        /// Keeps one line from the instrument as the newest frame: comma-separated numbers in the
        /// invariant culture, a value's index its position. A malformed line is skipped.
        /// </summary>
        public void DeviceLine(string line)
        {
            string[] str = line.Split(',');
            double[] frame = new double[str.Length];

            for (int i = 0; i < str.Length; i++)
            {
                if (!double.TryParse(str[i], NumberStyles.Float, CultureInfo.InvariantCulture, out frame[i]))
                {
                    return;
                }
            }
            m_Frame = frame;
        }

        /// <summary>
        /// The value at index in the newest frame: 0 frequency in kHz, 2 phase of chB behind chA,
        /// 3 chB and 8 chA peak-to-peak, 16 chB and 24 chA RMS; 0 before any frame.
        /// </summary>
        public double GetData(int index)
        {
            double[] frame = m_Frame;

            return (frame != null && index < frame.Length) ? frame[index] : 0;
        }
    }
}
