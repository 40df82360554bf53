/*
 * Start of the ELMENEX library: opens the serial port named by the first argument, hands it to
 * frmSensorCheck through SerialPortComm and shows the form. Without an argument the form shows
 * with no port, so every button reports that the port is not open.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ELMENEX.Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            frmSensorCheck form = new frmSensorCheck();
            SerialPort port = null;
            if (args.Length > 0)
            {
                port = new SerialPort(args[0], 115200);
                port.Open();
                form.SerialPortComm = port;
            }
            Application.Run(form);
            if (port != null)
                port.Close();
        }
    }
}
