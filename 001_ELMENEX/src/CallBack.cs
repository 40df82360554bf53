using System;

namespace ELMENEX
{
    #region 回调方法
    /// <summary>
    /// Used to set label text.
    /// Reflexion upgrade version and state.
    /// </summary>
    /// <param name="value">Content that need to set.</param>
    /// <param name="key">Used to send manager.</param>
    public delegate void SetLabelText(string value, string key);
    /// <summary>
    /// Clear list box.
    /// </summary>
    /// <param name="key">identity.</param>
    public delegate void ClearListBox(string key);                          // 清空列表框

    /// <summary>
    /// Used to add device item.
    /// </summary>
    /// <param name="value">Content.</param>
    /// <param name="key">identify.</param>
    /// <param name="isRefreshListImmediately"></param>
    public delegate int AddListBox(string value, string key, bool isRefreshListImmediately);                  // 增加新条目

    /// <summary>
    /// Update device item.
    /// </summary>
    /// <param name="index">Index in list.</param>
    /// <param name="value">Content.</param>
    /// <param name="key">identify.</param>
    /// <param name="isRefreshListImmediately"></param>
    public delegate void UpdateListBox(int index, string value, string key, bool isRefreshListImmediately);    // 更新条目
    #endregion
}
