/*
 * Turns clicks on a toolbar of image buttons into calls on a linked 3D scene control.
 * InitializeComponent builds the strip and wires each button's Click event to its own handler.
 * Each handler first asks CheckControl whether a scene control has been assigned, and returns
 * without doing anything if not. The scene control lives in one field, reachable both directly and
 * through the SceneControl property, so either must be set before any button has an effect. Only
 * the reset handler does more than one call: after ResetView it invokes the optional reset
 * callback if one is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MIRELOR.XYZ
{
    /// <summary>
    /// 三维显示工具控件
    /// </summary>
    public class XToolControl : UserControl
    {
        /// <summary>
        /// The strip shows its sixteen items in the order InitializeComponent adds them, so
        /// reordering that AddRange call reorders the toolbar.
        /// </summary>
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton originViewTool;
        private System.Windows.Forms.ToolStripButton zoomInTool;
        private System.Windows.Forms.ToolStripButton zoomOutTool;
        /// <summary>
        /// InitializeComponent sets lastViewTool, nextViewTool and toolStripSeparator4 to Visible =
        /// false, so their handlers run from a click only after code makes these items visible.
        /// </summary>
        private System.Windows.Forms.ToolStripButton lastViewTool;
        private System.Windows.Forms.ToolStripButton nextViewTool;
        private System.Windows.Forms.ToolStripButton rotateLeftTool;
        private System.Windows.Forms.ToolStripButton rotateRightTool;
        private System.Windows.Forms.ToolStripButton rotateUpTool;
        private System.Windows.Forms.ToolStripButton rotateDownTool;
        private System.Windows.Forms.ToolStripButton viewTopTool;
        private System.Windows.Forms.ToolStripButton viewFrontButton;
        private System.Windows.Forms.ToolStripButton viewLeftTool;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// 三维显示控件
        /// </summary>
        public XSceneControl xSceneControl;

        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on the disposing path, which keeps them untouched
            // when Dispose runs from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.originViewTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.zoomInTool = new System.Windows.Forms.ToolStripButton();
            this.zoomOutTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lastViewTool = new System.Windows.Forms.ToolStripButton();
            this.nextViewTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rotateLeftTool = new System.Windows.Forms.ToolStripButton();
            this.rotateRightTool = new System.Windows.Forms.ToolStripButton();
            this.rotateUpTool = new System.Windows.Forms.ToolStripButton();
            this.rotateDownTool = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.viewTopTool = new System.Windows.Forms.ToolStripButton();
            this.viewFrontButton = new System.Windows.Forms.ToolStripButton();
            this.viewLeftTool = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.originViewTool,
            this.toolStripSeparator1,
            this.zoomInTool,
            this.zoomOutTool,
            this.toolStripSeparator3,
            this.lastViewTool,
            this.nextViewTool,
            this.toolStripSeparator4,
            this.rotateLeftTool,
            this.rotateRightTool,
            this.rotateUpTool,
            this.rotateDownTool,
            this.toolStripSeparator5,
            this.viewTopTool,
            this.viewFrontButton,
            this.viewLeftTool});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(355, 27);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "三维控件工具栏";
            // 
            // originViewTool
            // 
            this.originViewTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.originViewTool.Image = global::MIRELOR.XYZ.Properties.Resources.global;
            this.originViewTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.originViewTool.Name = "originViewTool";
            this.originViewTool.Size = new System.Drawing.Size(24, 24);
            this.originViewTool.Text = "返回初始状态";
            this.originViewTool.Click += new System.EventHandler(this.originViewTool_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // zoomInTool
            // 
            this.zoomInTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomInTool.Image = global::MIRELOR.XYZ.Properties.Resources.zoomin02;
            this.zoomInTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomInTool.Name = "zoomInTool";
            this.zoomInTool.Size = new System.Drawing.Size(24, 24);
            this.zoomInTool.Text = "放大视图";
            this.zoomInTool.Click += new System.EventHandler(this.zoomInTool_Click);
            // 
            // zoomOutTool
            // 
            this.zoomOutTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoomOutTool.Image = global::MIRELOR.XYZ.Properties.Resources.zoomout02;
            this.zoomOutTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoomOutTool.Name = "zoomOutTool";
            this.zoomOutTool.Size = new System.Drawing.Size(24, 24);
            this.zoomOutTool.Text = "缩小视图";
            this.zoomOutTool.Click += new System.EventHandler(this.zoomOutTool_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // lastViewTool
            // 
            this.lastViewTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.lastViewTool.Image = global::MIRELOR.XYZ.Properties.Resources.last;
            this.lastViewTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.lastViewTool.Name = "lastViewTool";
            this.lastViewTool.Size = new System.Drawing.Size(24, 24);
            this.lastViewTool.Text = "上一视图";
            this.lastViewTool.Visible = false;
            this.lastViewTool.Click += new System.EventHandler(this.lastViewTool_Click);
            // 
            // nextViewTool
            // 
            this.nextViewTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.nextViewTool.Image = global::MIRELOR.XYZ.Properties.Resources.next;
            this.nextViewTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.nextViewTool.Name = "nextViewTool";
            this.nextViewTool.Size = new System.Drawing.Size(24, 24);
            this.nextViewTool.Text = "下一视图";
            this.nextViewTool.Visible = false;
            this.nextViewTool.Click += new System.EventHandler(this.nextViewTool_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
            this.toolStripSeparator4.Visible = false;
            // 
            // rotateLeftTool
            // 
            this.rotateLeftTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateLeftTool.Image = global::MIRELOR.XYZ.Properties.Resources.left;
            this.rotateLeftTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateLeftTool.Name = "rotateLeftTool";
            this.rotateLeftTool.Size = new System.Drawing.Size(24, 24);
            this.rotateLeftTool.Text = "向左旋转";
            this.rotateLeftTool.Click += new System.EventHandler(this.rotateLeftTool_Click);
            // 
            // rotateRightTool
            // 
            this.rotateRightTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateRightTool.Image = global::MIRELOR.XYZ.Properties.Resources.right;
            this.rotateRightTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateRightTool.Name = "rotateRightTool";
            this.rotateRightTool.Size = new System.Drawing.Size(24, 24);
            this.rotateRightTool.Text = "向右旋转";
            this.rotateRightTool.Click += new System.EventHandler(this.rotateRightTool_Click);
            // 
            // rotateUpTool
            // 
            this.rotateUpTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateUpTool.Image = global::MIRELOR.XYZ.Properties.Resources.up;
            this.rotateUpTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateUpTool.Name = "rotateUpTool";
            this.rotateUpTool.Size = new System.Drawing.Size(24, 24);
            this.rotateUpTool.Text = "向上旋转";
            this.rotateUpTool.Click += new System.EventHandler(this.rotateUpTool_Click);
            // 
            // rotateDownTool
            // 
            this.rotateDownTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.rotateDownTool.Image = global::MIRELOR.XYZ.Properties.Resources.down;
            this.rotateDownTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rotateDownTool.Name = "rotateDownTool";
            this.rotateDownTool.Size = new System.Drawing.Size(24, 24);
            this.rotateDownTool.Text = "向下旋转";
            this.rotateDownTool.Click += new System.EventHandler(this.rotateDownTool_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // viewTopTool
            // 
            this.viewTopTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewTopTool.Image = global::MIRELOR.XYZ.Properties.Resources.viewTop;
            this.viewTopTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewTopTool.Name = "viewTopTool";
            this.viewTopTool.Size = new System.Drawing.Size(24, 24);
            this.viewTopTool.Text = "俯视图";
            this.viewTopTool.Click += new System.EventHandler(this.viewTopTool_Click);
            // 
            // viewFrontButton
            // 
            this.viewFrontButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewFrontButton.Image = global::MIRELOR.XYZ.Properties.Resources.viewFront;
            this.viewFrontButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewFrontButton.Name = "viewFrontButton";
            this.viewFrontButton.Size = new System.Drawing.Size(24, 24);
            this.viewFrontButton.Text = "前视图";
            this.viewFrontButton.Click += new System.EventHandler(this.viewFrontButton_Click);
            // 
            // viewLeftTool
            // 
            this.viewLeftTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewLeftTool.Image = global::MIRELOR.XYZ.Properties.Resources.viewLeft;
            this.viewLeftTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewLeftTool.Name = "viewLeftTool";
            this.viewLeftTool.Size = new System.Drawing.Size(24, 24);
            this.viewLeftTool.Text = "左视图";
            this.viewLeftTool.Click += new System.EventHandler(this.viewLeftTool_Click);
            // 
            // XToolControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Name = "XToolControl";
            this.Size = new System.Drawing.Size(355, 27);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        //返回初始状态回调函数
        //三维控件的
        public delegate void CallBackFunOnResetStatus();
        //以下代码不是设计器生成的代码，是程序封装
        public CallBackFunOnResetStatus callbackFunOnResetStatus;

        public XToolControl()
        {
            // Must run before anything else so the buttons exist and their Click handlers are
            // attached.
            InitializeComponent();
        }

        /// <summary>
        /// 设置三维控件对象
        /// </summary>
        [Description("设置三维控件对象")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public XSceneControl SceneControl
        {
            set
            {
                // Writes the same public field the handlers read, with no check or refresh;
                // assigning null turns every button into a no-op.
                xSceneControl = value;
            }
            get
            {
                return xSceneControl;
            }
        }

        /// <summary>
        /// 检测三维控件是否有效
        /// </summary>
        /// <returns></returns>
        private bool CheckControl()
        {
            // Only null is tested; any non-null control is treated as ready for the calls below.
            if (xSceneControl == null)
            {
                return false;
            }
            return true;
        }


        #region 视图操作菜单项事件函数

        /// <summary>
        /// 返回初始视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void originViewTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // The callback runs only after ResetView returns, so subscribers see the scene already
            // reset; if ResetView throws, the callback does not run.
            xSceneControl.ResetView();
            // The delegate is a public field and may be unset, hence the null test; a multicast
            // delegate runs its targets in the order they were combined.
            if (callbackFunOnResetStatus != null)
                callbackFunOnResetStatus();
        }

        /// <summary>
        /// 放大视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomInTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // As in every handler here, a missing scene control makes the click do nothing, with
            // no message to the user.
            xSceneControl.ZoomIn();
        }

        /// <summary>
        /// 缩小视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zoomOutTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Zoom out is the inverse button of zoom in; this handler passes no step size, so any
            // step is decided by ZoomOut itself.
            xSceneControl.ZoomOut();
        }

        /// <summary>
        /// 上一视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lastViewTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Reached only if lastViewTool is made visible, since the button starts hidden.
            xSceneControl.LastScene();
        }

        /// <summary>
        /// 下一视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nextViewTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Reached only if nextViewTool is made visible, since the button starts hidden.
            xSceneControl.NextScene();
        }

        /// <summary>
        /// 三维视图旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rotateLeftTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // The four rotate handlers differ only in which direction method they call; none
            // passes an angle.
            xSceneControl.RotateLeft();
        }

        /// <summary>
        /// 三维视图旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rotateRightTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Same pattern as rotate left, with the opposite direction.
            xSceneControl.RotateRight();
        }

        /// <summary>
        /// 三维视图旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rotateUpTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Same pattern, rotating upward.
            xSceneControl.RotateUp();
        }

        /// <summary>
        /// 三维视图旋转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rotateDownTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Same pattern, rotating downward.
            xSceneControl.RotateDown();
        }

        /// <summary>
        /// 俯视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewTopTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // The fixed-view handlers hold no state of their own; each is a single call on the
            // scene control after the null check.
            xSceneControl.TopView();
        }

        /// <summary>
        /// 前视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewFrontButton_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Front view follows the same single-call pattern.
            xSceneControl.FrontView();
        }

        /// <summary>
        /// 左视图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewLeftTool_Click(object sender, EventArgs e)
        {
            if (!CheckControl())
                return;
            // Left view follows the same single-call pattern.
            xSceneControl.LeftView();
        }

        #endregion
    }
}
