using System;
using System.IO.Ports;
using System.Collections;


namespace ELMENEX
{
    /// <summary>
    /// Description of frmSensorCheck.
    /// </summary>
    public partial class frmSensorCheck : System.Windows.Forms.Form
    {
        SerialPort m_serialPortComm;
        /// <summary>
        /// 初始串口资源
        /// </summary>
        public SerialPort SerialPortComm
        {
            set
            {
                m_serialPortComm = value;
            }
        }

        bool m_isBeginMagneticCheck;
        bool m_isBeginNewMagneticAndAccelerationCheck;
        /// <summary>
        /// 开始数据采集
        /// </summary>
        public bool IsBeginNewMagneticAndAccelerationCheck
        {
            get { return m_isBeginNewMagneticAndAccelerationCheck; }
        }

        /// <summary>
        /// 校准加速度计X轴数据
        /// </summary>
        public ArrayList NewMagneticAndAccelerationCheckData_ax
        {
            get { return m_arrNewMagneticAndAccelerationCheckData_ax; }
        }
        /// <summary>
        /// 校准加速度计Y轴数据
        /// </summary>
        public ArrayList NewMagneticAndAccelerationCheckData_ay
        {
            get { return m_arrNewMagneticAndAccelerationCheckData_ay; }
        }
        /// <summary>
        /// 校准加速度计Z轴数据
        /// </summary>
        public ArrayList NewMagneticAndAccelerationCheckData_az
        {
            get { return m_arrNewMagneticAndAccelerationCheckData_az; }
        }

        /// <summary>
        /// 校准加速度计数据 AX
        /// </summary>
        ArrayList m_arrNewMagneticAndAccelerationCheckData_ax = new ArrayList();
        /// <summary>
        /// 校准加速度计数据 AY
        /// </summary>
        ArrayList m_arrNewMagneticAndAccelerationCheckData_ay = new ArrayList();
        /// <summary>
        /// 校准加速度计数据 AZ
        /// </summary>
        ArrayList m_arrNewMagneticAndAccelerationCheckData_az = new ArrayList();

        /// <summary>
        /// 校准地磁计数据 MX
        /// </summary>
        ArrayList m_arrNewMagneticAndAccelerationCheckData_mx = new ArrayList();
        /// <summary>
        /// 校准地磁计数据 MY
        /// </summary>
        ArrayList m_arrNewMagneticAndAccelerationCheckData_my = new ArrayList();
        /// <summary>
        /// 校准地磁计数据 MZ
        /// </summary>
        ArrayList m_arrNewMagneticAndAccelerationCheckData_mz = new ArrayList();

        public frmSensorCheck()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();
        }

        #region TLY

        void btnBeginCheck_TLY_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] data = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.GyroscopeCheck);
                try
                {
                    m_serialPortComm.Write(data, 0, data.Length);

                    System.Windows.Forms.MessageBox.Show("陀螺仪校准完成！");
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("串口未打开！");
            }
        }
        #endregion

        #region 校准水平
        /// <summary>
        /// 水平校准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCheckHor_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] data = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.HorizontalCheck);
                try
                {
                    m_serialPortComm.Write(data, 0, data.Length);

                    System.Windows.Forms.MessageBox.Show("水平校准完成！");
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("串口未打开！");
            }
        }
        #endregion

        #region 加速度计磁力计校准
       
        void btnBeginCheck_JC_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] data = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.NewMagneticAndAccelerationCheck);

                try
                {
                    m_serialPortComm.Write(data, 0, data.Length);

                    m_isBeginNewMagneticAndAccelerationCheck = true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("开始校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("串口未打开！");
            }
        }

        void ClearCheckData()
        {
            m_arrNewMagneticAndAccelerationCheckData_ax.Clear();
            m_arrNewMagneticAndAccelerationCheckData_ay.Clear();
            m_arrNewMagneticAndAccelerationCheckData_az.Clear();
            m_arrNewMagneticAndAccelerationCheckData_mx.Clear();
            m_arrNewMagneticAndAccelerationCheckData_my.Clear();
            m_arrNewMagneticAndAccelerationCheckData_mz.Clear();
        }
        #endregion

        void btnBeginPrepareCheck_Click(object sender, EventArgs e)
        {
            if (m_serialPortComm != null && m_serialPortComm.IsOpen)
            {
                byte[] data = CommunicationProtocol.GetProtocolData_Check(CommunicationProtocol.EnumCheckType.BeginMagneticCheck);

                try
                {
                    m_serialPortComm.Write(data, 0, data.Length);
                    System.Windows.Forms.MessageBox.Show("请按要求移动磁力计进行校准！");
                    m_isBeginMagneticCheck = true;
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("开始校准失败！错误信息：" + ex.Message);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("串口未打开！");
            }
        }

        /// <summary>
        /// 释放组件
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
