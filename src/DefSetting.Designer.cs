namespace MaterialEstimateTool
{
    partial class DefSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelSectionalArea;
        private System.Windows.Forms.TextBox textBoxSectionalArea;
        private System.Windows.Forms.Label labelAverageHeight;
        private System.Windows.Forms.TextBox textBoxAverageHeight;
        private System.Windows.Forms.Label labelBreastHeight;
        private System.Windows.Forms.TextBox textBoxBreastHeight;
        private System.Windows.Forms.Label labelTreeKind;
        private System.Windows.Forms.ComboBox comboBoxTreeKind;
        private System.Windows.Forms.Label labelArea;
        private System.Windows.Forms.ComboBox comboBoxArea;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSectionalArea = new System.Windows.Forms.Label();
            this.textBoxSectionalArea = new System.Windows.Forms.TextBox();
            this.labelAverageHeight = new System.Windows.Forms.Label();
            this.textBoxAverageHeight = new System.Windows.Forms.TextBox();
            this.labelBreastHeight = new System.Windows.Forms.Label();
            this.textBoxBreastHeight = new System.Windows.Forms.TextBox();
            this.labelTreeKind = new System.Windows.Forms.Label();
            this.comboBoxTreeKind = new System.Windows.Forms.ComboBox();
            this.labelArea = new System.Windows.Forms.Label();
            this.comboBoxArea = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSectionalArea
            // 
            this.labelSectionalArea.AutoSize = true;
            this.labelSectionalArea.Location = new System.Drawing.Point(20, 23);
            this.labelSectionalArea.Name = "labelSectionalArea";
            this.labelSectionalArea.Size = new System.Drawing.Size(120, 18);
            this.labelSectionalArea.TabIndex = 0;
            this.labelSectionalArea.Text = "断面積定数";
            // 
            // textBoxSectionalArea
            // 
            this.textBoxSectionalArea.Location = new System.Drawing.Point(160, 20);
            this.textBoxSectionalArea.Name = "textBoxSectionalArea";
            this.textBoxSectionalArea.Size = new System.Drawing.Size(200, 25);
            this.textBoxSectionalArea.TabIndex = 1;
            // 
            // labelAverageHeight
            // 
            this.labelAverageHeight.AutoSize = true;
            this.labelAverageHeight.Location = new System.Drawing.Point(20, 63);
            this.labelAverageHeight.Name = "labelAverageHeight";
            this.labelAverageHeight.Size = new System.Drawing.Size(120, 18);
            this.labelAverageHeight.TabIndex = 2;
            this.labelAverageHeight.Text = "平均樹高";
            // 
            // textBoxAverageHeight
            // 
            this.textBoxAverageHeight.Location = new System.Drawing.Point(160, 60);
            this.textBoxAverageHeight.Name = "textBoxAverageHeight";
            this.textBoxAverageHeight.Size = new System.Drawing.Size(200, 25);
            this.textBoxAverageHeight.TabIndex = 3;
            // 
            // labelBreastHeight
            // 
            this.labelBreastHeight.AutoSize = true;
            this.labelBreastHeight.Location = new System.Drawing.Point(20, 103);
            this.labelBreastHeight.Name = "labelBreastHeight";
            this.labelBreastHeight.Size = new System.Drawing.Size(120, 18);
            this.labelBreastHeight.TabIndex = 4;
            this.labelBreastHeight.Text = "林分胸高係数";
            // 
            // textBoxBreastHeight
            // 
            this.textBoxBreastHeight.Location = new System.Drawing.Point(160, 100);
            this.textBoxBreastHeight.Name = "textBoxBreastHeight";
            this.textBoxBreastHeight.Size = new System.Drawing.Size(200, 25);
            this.textBoxBreastHeight.TabIndex = 5;
            // 
            // labelTreeKind
            // 
            this.labelTreeKind.AutoSize = true;
            this.labelTreeKind.Location = new System.Drawing.Point(20, 143);
            this.labelTreeKind.Name = "labelTreeKind";
            this.labelTreeKind.Size = new System.Drawing.Size(120, 18);
            this.labelTreeKind.TabIndex = 6;
            this.labelTreeKind.Text = "樹種";
            // 
            // comboBoxTreeKind
            // 
            this.comboBoxTreeKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTreeKind.FormattingEnabled = true;
            this.comboBoxTreeKind.Location = new System.Drawing.Point(160, 140);
            this.comboBoxTreeKind.Name = "comboBoxTreeKind";
            this.comboBoxTreeKind.Size = new System.Drawing.Size(200, 25);
            this.comboBoxTreeKind.TabIndex = 7;
            this.comboBoxTreeKind.SelectedIndexChanged += new System.EventHandler(this.comboBoxTreeKind_SelectedIndexChanged);
            // 
            // labelArea
            // 
            this.labelArea.AutoSize = true;
            this.labelArea.Location = new System.Drawing.Point(20, 183);
            this.labelArea.Name = "labelArea";
            this.labelArea.Size = new System.Drawing.Size(120, 18);
            this.labelArea.TabIndex = 8;
            this.labelArea.Text = "地域";
            // 
            // comboBoxArea
            // 
            this.comboBoxArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxArea.FormattingEnabled = true;
            this.comboBoxArea.Location = new System.Drawing.Point(160, 180);
            this.comboBoxArea.Name = "comboBoxArea";
            this.comboBoxArea.Size = new System.Drawing.Size(200, 25);
            this.comboBoxArea.TabIndex = 9;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(150, 225);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 36);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(260, 225);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(100, 36);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DefSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(385, 275);
            this.Controls.Add(this.labelSectionalArea);
            this.Controls.Add(this.textBoxSectionalArea);
            this.Controls.Add(this.labelAverageHeight);
            this.Controls.Add(this.textBoxAverageHeight);
            this.Controls.Add(this.labelBreastHeight);
            this.Controls.Add(this.textBoxBreastHeight);
            this.Controls.Add(this.labelTreeKind);
            this.Controls.Add(this.comboBoxTreeKind);
            this.Controls.Add(this.labelArea);
            this.Controls.Add(this.comboBoxArea);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "定数設定";
            this.Load += new System.EventHandler(this.DefSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
