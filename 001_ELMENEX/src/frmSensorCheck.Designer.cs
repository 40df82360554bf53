namespace ELMENEX
{
    partial class frmSensorCheck
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSensorCheck));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnBeginCheck_TLY = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnCheckHor = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnBeginCheck_JC = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnBeginPrepareCheck = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.btnBeginCheck_TLY);
            this.groupBox2.Location = new System.Drawing.Point(13, 13);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(597, 65);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "陀螺仪校准";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label9.Location = new System.Drawing.Point(119, 31);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(435, 15);
            this.label9.TabIndex = 10;
            this.label9.Text = "要求：水平放置，静止不动，保持5秒，点击“开始校准”即完成";
            // 
            // btnBeginCheck_TLY
            // 
            this.btnBeginCheck_TLY.Location = new System.Drawing.Point(11, 25);
            this.btnBeginCheck_TLY.Margin = new System.Windows.Forms.Padding(4);
            this.btnBeginCheck_TLY.Name = "btnBeginCheck_TLY";
            this.btnBeginCheck_TLY.Size = new System.Drawing.Size(100, 29);
            this.btnBeginCheck_TLY.TabIndex = 1;
            this.btnBeginCheck_TLY.Text = "开始校准";
            this.btnBeginCheck_TLY.UseVisualStyleBackColor = true;
            this.btnBeginCheck_TLY.Click += new System.EventHandler(this.btnBeginCheck_TLY_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.btnCheckHor);
            this.groupBox3.Location = new System.Drawing.Point(13, 111);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox3.Size = new System.Drawing.Size(597, 65);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "水平校准";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label10.Location = new System.Drawing.Point(119, 31);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(435, 15);
            this.label10.TabIndex = 10;
            this.label10.Text = "要求：水平放置，静止不动，保持5秒，点击“开始校准”即完成";
            // 
            // btnCheckHor
            // 
            this.btnCheckHor.Location = new System.Drawing.Point(11, 25);
            this.btnCheckHor.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckHor.Name = "btnCheckHor";
            this.btnCheckHor.Size = new System.Drawing.Size(100, 29);
            this.btnCheckHor.TabIndex = 1;
            this.btnCheckHor.Text = "开始校准";
            this.btnCheckHor.UseVisualStyleBackColor = true;
            this.btnCheckHor.Click += new System.EventHandler(this.btnCheckHor_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.btnBeginCheck_JC);
            this.groupBox4.Location = new System.Drawing.Point(13, 209);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox4.Size = new System.Drawing.Size(597, 65);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "加速度磁力计校准";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label11.Location = new System.Drawing.Point(119, 31);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(435, 15);
            this.label11.TabIndex = 10;
            this.label11.Text = "要求：点击“开始校准”后，按要求转动传感器采集数据";
            // 
            // btnBeginCheck_JC
            // 
            this.btnBeginCheck_JC.Location = new System.Drawing.Point(11, 25);
            this.btnBeginCheck_JC.Margin = new System.Windows.Forms.Padding(4);
            this.btnBeginCheck_JC.Name = "btnBeginCheck_JC";
            this.btnBeginCheck_JC.Size = new System.Drawing.Size(100, 29);
            this.btnBeginCheck_JC.TabIndex = 1;
            this.btnBeginCheck_JC.Text = "开始校准";
            this.btnBeginCheck_JC.UseVisualStyleBackColor = true;
            this.btnBeginCheck_JC.Click += new System.EventHandler(this.btnBeginCheck_JC_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.btnBeginPrepareCheck);
            this.groupBox5.Location = new System.Drawing.Point(13, 307);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox5.Size = new System.Drawing.Size(597, 65);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "磁力计校准";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.label12.Location = new System.Drawing.Point(119, 31);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(435, 15);
            this.label12.TabIndex = 10;
            this.label12.Text = "要求：点击“开始校准”后，按要求移动磁力计进行校准";
            // 
            // btnBeginPrepareCheck
            // 
            this.btnBeginPrepareCheck.Location = new System.Drawing.Point(11, 25);
            this.btnBeginPrepareCheck.Margin = new System.Windows.Forms.Padding(4);
            this.btnBeginPrepareCheck.Name = "btnBeginPrepareCheck";
            this.btnBeginPrepareCheck.Size = new System.Drawing.Size(100, 29);
            this.btnBeginPrepareCheck.TabIndex = 1;
            this.btnBeginPrepareCheck.Text = "开始校准";
            this.btnBeginPrepareCheck.UseVisualStyleBackColor = true;
            this.btnBeginPrepareCheck.Click += new System.EventHandler(this.btnBeginPrepareCheck_Click);
            // 
            // frmSensorCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 416);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(697, 461);
            this.MinimumSize = new System.Drawing.Size(697, 461);
            this.Name = "frmSensorCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "传感器校准";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnBeginCheck_TLY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnCheckHor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnBeginCheck_JC;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnBeginPrepareCheck;
    }
}
