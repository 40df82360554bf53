/*
 * Routes status text from any thread onto named ListBox and Label controls of one registered form.
 * A single shared instance is obtained through FormUIUpdater, and SetForm must give it the form
 * before any display method runs. Each public method picks a fixed control name and calls a
 * private wrapper. The wrapper marshals a delegate through Form.Invoke, so the matching private
 * worker runs on the form's UI thread and the caller waits until it finishes. The workers look the
 * control up by name anywhere in the form's control tree and act on the first match, leaving the
 * form untouched when no match of the right type exists.
 */
using System;
using System.Windows.Forms;

namespace ELMENEX
{
    /// <summary>
    /// 界面显示控件更新类
    /// </summary>
    public class UIUpdater
    {
        /// <summary>
        /// Delegates bound in the constructor to the private workers below; Form.Invoke needs a
        /// delegate object, and creating them once lets every call reuse them.
        /// </summary>
        AddListBox m_listBoxAdd;
        ClearListBox m_listBoxClear;
        SetLabelText m_setLabelText;
        UpdateListBox m_listBoxUpdate;

        /// <summary>
        /// The one shared instance, created lazily by FormUIUpdater on its first access.
        /// </summary>
        static UIUpdater m_formUIUpdater = null;

        /// <summary>
        /// Target form for every lookup and Invoke call; it stays null until SetForm is called.
        /// </summary>
        System.Windows.Forms.Form m_form = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        private UIUpdater()
        {
            m_listBoxAdd = new AddListBox(ListBoxAdd);
            m_listBoxClear = new ClearListBox(ListBoxClear);
            m_setLabelText = new SetLabelText(SetLabelText);
            m_listBoxUpdate = new UpdateListBox(ListBoxUpdate);
        }

        /// <summary>
        /// 设置表格更新的界面
        /// </summary>
        /// <param name="form"></param>
        public void SetForm(System.Windows.Forms.Form form)
        {
            // Replacing the form redirects every later update; controls are found by name on each
            // call, so nothing else needs resetting.
            m_form = form;
        }

        /// <summary>
        /// 实例化
        /// </summary>
        public static UIUpdater FormUIUpdater
        {
            get 
            {
                // The first access builds the instance and later accesses return the same object,
                // so the form set once through SetForm is seen by every caller.
                if (m_formUIUpdater == null)
                {
                    m_formUIUpdater = new UIUpdater();
                }

                return m_formUIUpdater;
            }
        }

        #region Private -> 向界面ListBox中 添加、清空 指定数据

        /// <summary>
        /// 向指定ListBox中添加一条数据
        /// </summary>
        /// <returns></returns>
        private int ListBoxAdd(string value,string key,bool isRefreshListImmediately)
        {
            int nIndex = -1;
            // Searches child containers too (second argument true), so the list box may sit inside
            // panels or group boxes; only the first control with this name is used.
            System.Windows.Forms.Control[] ctlArray = m_form.Controls.Find(key, true);
            if (ctlArray.Length > 0)
            {
                System.Windows.Forms.ListBox listBox = ctlArray[0] as System.Windows.Forms.ListBox;
                if (listBox != null)
                {
                    // Items.Add returns the zero-based position of the new entry, which callers
                    // can later pass to ListBoxUpdate; the result stays -1 when no list box of
                    // that name exists.
                    nIndex = listBox.Items.Add(value);
                }

                if (isRefreshListImmediately)
                    listBox.Refresh();
            }

            return nIndex;
        }

        /// <summary>
        /// 向指定ListBox中更新一条数据
        /// </summary>
        private void ListBoxUpdate(int index, string value, string key, bool isRefreshListImmediately)
        {
            System.Windows.Forms.Control[] ctlArray = m_form.Controls.Find(key, true);
            if (ctlArray.Length > 0)
            {
                System.Windows.Forms.ListBox listBox = ctlArray[0] as System.Windows.Forms.ListBox;
                if (listBox != null)
                {
                    // Overwrites the entry at an index from an earlier add; the index must be
                    // within the current item count.
                    listBox.Items[index] = value;
                }

                if (isRefreshListImmediately)
                    listBox.Refresh();
            }
        }

        /// <summary>
        /// 清空指定ListBox列表中数据
        /// </summary>
        /// <param name="key"></param>
        private void ListBoxClear(string key)
        {
            System.Windows.Forms.Control[] ctlArray = m_form.Controls.Find(key, true);
            if (ctlArray.Length > 0)
            {
                System.Windows.Forms.ListBox listBox = ctlArray[0] as System.Windows.Forms.ListBox;
                if (listBox != null)
                {
                    listBox.Items.Clear();
                }
            }
        }

        /// <summary>
        /// 设置指定界面label的text
        /// </summary>
        private void SetLabelText(string value,string key)
        {
            System.Windows.Forms.Control[] ctlArray = m_form.Controls.Find(key, true);
            if (ctlArray.Length > 0)
            {
                System.Windows.Forms.Label ctlLab = ctlArray[0] as System.Windows.Forms.Label;
                if (ctlLab != null)
                {
                    ctlLab.Text = value;
                }
            }
        }
        #endregion

        #region Public       -> 显示数据
        /// <summary>
        /// 添加ListBox数据
        /// </summary>
        /// <param name="value"></param>
        /// <param name="listBoxID"></param>
        /// <param name="isRefreshListImmediately"></param>
        /// <returns></returns>
        private int AddListBoxInfo(string value, string listBoxID, bool isRefreshListImmediately)
        {
            // Invoke runs the worker on the form's UI thread and waits for it, then hands back the
            // worker's return value boxed as object, which Convert.ToInt32 turns back into the
            // item index.
            return Convert.ToInt32(m_form.Invoke(m_listBoxAdd, new object[3] {value, listBoxID, isRefreshListImmediately}));
        }

        /// <summary>
        /// 更新ListBox信息
        /// </summary>
        /// <param name="value"></param>
        /// <param name="listBoxID"></param>
        /// <param name="isRefreshListImmediately"></param>
        /// <returns></returns>
        private int UpdateListBoxInfo(int index,string value, string listBoxID, bool isRefreshListImmediately)
        {
            return Convert.ToInt32(m_form.Invoke(m_listBoxUpdate, new object[4] { index,value, listBoxID, isRefreshListImmediately }));
        }

        /// <summary>
        /// 清除ListBox信息
        /// </summary>
        /// <param name="listBoxID"></param>
        private void ClearListBoxInfo(string listBoxID)
        {
            // The string array fills Invoke's object-array argument list, so its single element
            // becomes the key parameter of ListBoxClear.
            m_form.Invoke(m_listBoxClear, new string[1] { listBoxID });
        }

        /// <summary>
        /// 设置标签文本信息
        /// </summary>
        /// <param name="value"></param>
        /// <param name="labelID"></param>
        private void SetLabelTextInfo(string value, string labelID)
        {
            m_form.Invoke(m_setLabelText, new string[2] { value,labelID});
        }

        /// <summary>
        /// 增加闸的状态日志
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int AddGateStateLog(string value)
        {
            // The gate state list repaints at once after each add, while the message and error
            // logs below skip the immediate repaint.
            return AddListBoxInfo(value, "lstBoxGateState", true);
        }

        /// <summary>
        /// 更新闸的状态日志
        /// </summary>
        /// <param name="value"></param>
        public void UpdateGateStateLog(int index,string value)
        {
            // The index is normally the value AddGateStateLog returned, letting a gate's earlier
            // line be rewritten in place.
            UpdateListBoxInfo(index, value, "lstBoxGateState", true);
        }

        /// <summary>
        /// 清除闸的状态日志
        /// </summary>
        public void ClearGateStateLog()
        {
            ClearListBoxInfo("lstBoxGateState");
        }

        /// <summary>
        /// 增加通讯日志
        /// </summary>
        /// <param name="value"></param>
        public void AddRecvSendMsgLog(string value)
        {
            AddListBoxInfo(value, "lstBoxRecvSendMsgLog", false);
        }

        /// <summary>
        /// 清除通讯日志
        /// </summary>
        public void ClearRecvSendMsgLog()
        {
            ClearListBoxInfo("lstBoxRecvSendMsgLog");
        }
        

        /// <summary>
        /// 增加错误日志
        /// </summary>
        /// <param name="value"></param>
        public void AddErrLog(string value)
        {
            AddListBoxInfo(value, "lstBoxErrLog", false);
        }

        /// <summary>
        /// 清除错误日志
        /// </summary>
        public void ClearErrLog()
        {
            ClearListBoxInfo("lstBoxErrLog");
        }

        /// <summary>
        /// 设置连接数量
        /// </summary>
        /// <param name="value"></param>
        public void SetConnectClientCount(int value ,int numMaxConnection)
        {
            // Free slots are the maximum minus the current count, e.g. 3 clients with a maximum of
            // 10 shows 7 idle; the subtraction happens in int before widening to long.
            long remainValue = numMaxConnection - value;
            SetLabelTextInfo(string.Format("当前接入终端数量：{0}", value.ToString()), "lblConnectClientCount");
            SetLabelTextInfo(string.Format("缓冲池空闲数量：{0}", remainValue.ToString()), "lblPoolNotUseCount");
        }

        /// <summary>
        /// 设置更新信息
        /// </summary>
        /// <param name="value"></param>
        public void SetUpgradeInfo(string value)
        {
            // Shows the text unchanged; value must not be null because ToString is called on it.
            SetLabelTextInfo(string.Format("{0}", value.ToString()), "lblUpgradeInfo");
        }

        /// <summary>
        /// 设置更新进度信息
        /// </summary>
        /// <param name="value"></param>
        public void SetUpgradeProgressInfo(string value)
        {
            // Appends a percent sign, so a value of "45" shows as 45%; the caller supplies the
            // number already as text.
            SetLabelTextInfo(string.Format("{0}%", value), "lblProgress");
        }

        /// <summary>
        /// 设置备份板更新进度信息
        /// </summary>
        /// <param name="progressValue">进度值</param>
        /// <param name="result">更新结果</param>
        public void SetDeviceUpgradeProgress(string progressValue,string result)
        {
            // Puts progress and outcome in one label, the percentage first and then the result
            // text after its caption.
            SetLabelTextInfo(string.Format("{0}% 结果：{1}", progressValue, result), "lblDeviceUpgradeProgress");
        }

        #endregion
    }
}
