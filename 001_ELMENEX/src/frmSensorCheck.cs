/*
 * Sends sensor calibration commands to the controller over a serial port that the owning code
 * supplies through SerialPortComm; nothing here opens or closes that port. Each button handler
 * follows the same path: check that the port exists and is open, build a packet with
 * CommunicationProtocol.GetProtocolData_Check for one check type, write it, and report the outcome
 * in a message box. Two handlers also set flags recording that a calibration run has started. Six
 * ArrayLists hold accelerometer and magnetometer samples per axis, and ClearCheckData empties them
 * together. SerialPortComm must be set before any button is used, or every handler only reports
 * that the port is not open.
 */
using System;
using System.Windows.Forms;



namespace ELMENEX
{
    public partial class frmSensorCheck : Form
    {
        /// <summary>
        /// 串口
        /// </summary>
        private System.IO.Ports.SerialPort m_serialPortComm;

       /// <summary>
       /// 串口
       /// </summary>
        public System.IO.Ports.SerialPort SerialPortComm
        {
            // Write-only: the form keeps the reference and writes to it but never opens, closes or
            // disposes the port, so the caller owns its lifetime; a null value makes every handler
            // take the not-open branch.
            set { m_serialPortComm = value; }
        }

        /// <summary>
       /// 是否是在磁力校准过程中
        /// </summary>
        private bool m_isBeginMagneticCheck;

        /// <summary>
        /// 新磁力校准，接收的第一帧数据中判断
        /// </summary>
        private bool m_isBeginNewMagneticAndAccelerationCheck = false;

        /// <summary>
        /// Becomes true only after a successful write in btnBeginCheck_JC_Click, and no code in
        /// this form resets it to false.
        /// </summary>
        public bool IsBeginNewMagneticAndAccelerationCheck
        {
            get { return m_isBeginNewMagneticAndAccelerationCheck; }
        }

        /// <summary>
        /// 新磁场校准-加速度-x
        /// </summary>
        private System.Collections.ArrayList m_arrNewMagneticAndAccelerationCheckData_ax = new System.Collections.ArrayList();

        /// <summary>
        /// Returns the form's own list instance, not a copy, so items a caller adds or clears
        /// change the data this form holds; the ay and az properties below behave the same way.
        /// </summary>
        public System.Collections.ArrayList NewMagneticAndAccelerationCheckData_ax
        {
            get { return m_arrNewMagneticAndAccelerationCheckData_ax; }
        }

        /// <summary>
        /// 新磁场校准-加速度-y
        /// </summary>
        private System.Collections.ArrayList m_arrNewMagneticAndAccelerationCheckData_ay = new System.Collections.ArrayList();

        /// <summary>
        /// 校准加速度计Y轴数据
        /// </summary>
        public System.Collections.ArrayList NewMagneticAndAccelerationCheckData_ay
        {
            get { return m_arrNewMagneticAndAccelerationCheckData_ay; }
        }

        /// <summary>
        /// 新磁场校准-加速度-z
        /// </summary>
        private System.Collections.ArrayList m_arrNewMagneticAndAccelerationCheckData_az = new System.Collections.ArrayList();

        /// <summary>
        /// 校准加速度计Z轴数据
        /// </summary>
        public System.Collections.ArrayList NewMagneticAndAccelerationCheckData_az
        {
            get { return m_arrNewMagneticAndAccelerationCheckData_az; }
        }

        /// <summary>
        /// 新磁场校准-磁力-x
        /// </summary>
        private System.Collections.ArrayList m_arrNewMagneticAndAccelerationCheckData_mx = new System.Collections.ArrayList();

        /// <summary>
        /// 新磁场校准-磁力-y
        /// </summary>
        private System.Collections.ArrayList m_arrNewMagneticAndAccelerationCheckData_my = new System.Collections.ArrayList();

        /// <summary>
        /// 新磁场校准-磁力-z
        /// </summary>
        private System.Collections.ArrayList m_arrNewMagneticAndAccelerationCheckData_mz = new System.Collections.ArrayList();

        public frmSensorCheck()
        {
            InitializeComponent();
        }



        /// <summary>
        /// 陀螺议校准
        /// </summary>
        private void btnBeginCheck_TLY_Click(object sender, EventArgs e)
        {
            // The null test comes first so that short-circuit evaluation never reads IsOpen on a
            // null port.
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                // The packet is built outside the try block, so only failures from the serial
                // write are caught and reported.
                byte[] byteProtocolData = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.GyroscopeCheck);
                try
                {
                    m_serialPortComm.Write(byteProtocolData, 0, byteProtocolData.Length);
                    // This success message appears as soon as Write returns; no reply is read from
                    // the controller before it is shown.
                    MessageBox.Show("陀螺仪校准完成！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("串口未打开！");
            }
        }

        /// <summary>
        /// 水平校准
        /// </summary>
        private void btnCheckHor_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] byteProtocolData = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.HorizontalCheck);
                try
                {
                    m_serialPortComm.Write(byteProtocolData, 0, byteProtocolData.Length);
                    MessageBox.Show("水平校准完成！");
                }
                catch (Exception ex)
                {
                    MessageBox.Show("校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("串口未打开！");
            }
        }

        /// <summary>
        /// 基础加速度磁场计校准：设置控制位，让飞控开始采集数据
        /// </summary>
        private void btnBeginCheck_JC_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] byteProtocolData = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.NewMagneticAndAccelerationCheck);
                try
                {
                    m_serialPortComm.Write(byteProtocolData, 0, byteProtocolData.Length);
                    // The flag is set only after Write returns, so a failed write that throws
                    // leaves it false and the catch block reports the error instead.
                    m_isBeginNewMagneticAndAccelerationCheck = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("开始校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("串口未打开！");
            }
        }

        /// <summary>
        /// 清除校准数据
        /// </summary>
        private void ClearCheckData()
        {
            // Clears all six sample lists, including the three magnetometer lists that have no
            // public getter, so accelerometer and magnetometer data are always reset together.
            m_arrNewMagneticAndAccelerationCheckData_ax.Clear();
            m_arrNewMagneticAndAccelerationCheckData_ay.Clear();
            m_arrNewMagneticAndAccelerationCheckData_az.Clear();
            m_arrNewMagneticAndAccelerationCheckData_mx.Clear();
            m_arrNewMagneticAndAccelerationCheckData_my.Clear();
            m_arrNewMagneticAndAccelerationCheckData_mz.Clear();
        }

        /// <summary>
        /// 开始校准
        /// </summary>
        private void btnBeginPrepareCheck_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] byteProtocolData = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.BeginMagneticCheck);
                try
                {
                    m_serialPortComm.Write(byteProtocolData, 0, byteProtocolData.Length);
                    // MessageBox.Show is modal, so the next line runs only after the user
                    // dismisses this prompt.
                    MessageBox.Show("请按要求移动磁力计进行校准！");
                    // Set only on a successful write, and only after the prompt is closed; if
                    // Write throws, the flag keeps its previous value.
                    m_isBeginMagneticCheck = true;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("开始校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                MessageBox.Show("串口未打开！");
            }
        }
    }
}
