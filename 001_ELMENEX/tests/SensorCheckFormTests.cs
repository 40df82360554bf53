using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace ELMENEX.Tests
{
    // Runs frmSensorCheck as the example joins it, against the sensor controller stand-in in
    // stubs/ (the test command preloads stubs/ptyioctl.so so that SerialPort opens its pty).
    // A WinForms timer closes each message box, so the form's code runs as it is.
    public class SensorCheckFormTests : IDisposable
    {
        static readonly string[] Buttons = { "btnBeginCheck_TLY", "btnCheckHor", "btnBeginCheck_JC", "btnBeginPrepareCheck" };

        readonly Process m_controller;
        readonly frmSensorCheck m_form = new frmSensorCheck();
        int m_closedBoxes;

        public SensorCheckFormTests()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            m_controller = Process.Start(new ProcessStartInfo("python3", "-u stubs/sensor_controller.py")
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true
            });
            m_form.Show();
        }

        public void Dispose()
        {
            m_form.Close();
            m_controller.Kill();
        }

        string ReadLine()
        {
            var line = m_controller.StandardOutput.ReadLineAsync();
            return line.Wait(5000) ? line.Result : null;
        }

        void Click(string button)
        {
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box != m_form)
                    {
                        box.Close();
                        m_closedBoxes++;
                        break;
                    }
                }
            };
            closer.Start();
            ((Button)m_form.Controls.Find(button, true)[0]).PerformClick();
            closer.Dispose();
        }

        [Fact]
        public void EachButtonWritesItsCheckFrameOnlyWhenThePortIsOpen()
        {
            Assert.StartsWith("preload: ", ReadLine());
            string port = ReadLine().Substring("port: ".Length);

            foreach (string button in Buttons)
                Click(button);
            Assert.Equal(4, m_closedBoxes);

            using (SerialPort serial = new SerialPort(port, 115200))
            {
                serial.Open();
                m_form.SerialPortComm = serial;
                foreach (string button in Buttons)
                    Click(button);

                Assert.Equal("7A 7B 05 B3 00 B6 BB  check: gyroscope", ReadLine());
                Assert.Equal("7A 7B 05 B3 AB 1D BB  check: horizontal", ReadLine());
                Assert.Equal("7A 7B 05 B3 03 B5 BB  check: new magnetic+acceleration", ReadLine());
                Assert.Equal("7A 7B 05 B3 01 B7 BB  check: begin magnetic", ReadLine());
                Assert.True(m_form.IsBeginNewMagneticAndAccelerationCheck);
                // The JC start reports only a failure, so three boxes more.
                Assert.Equal(7, m_closedBoxes);
            }
        }
    }
}
