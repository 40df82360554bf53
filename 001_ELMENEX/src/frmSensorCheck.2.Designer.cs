namespace ELMENEX
{
	partial class frmSensorCheck
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSensorCheck));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnBeginCheck_TLY = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnCheckHor = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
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
            // frmSensorCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 220);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(697, 265);
            this.MinimumSize = new System.Drawing.Size(697, 265);
            this.Name = "frmSensorCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "传感器校准";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnBeginCheck_TLY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnCheckHor;
	}
}
