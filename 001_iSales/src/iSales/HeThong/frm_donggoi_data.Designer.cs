using System;
using System.Windows.Forms;
using iSales.Properties;
namespace iSales.HeThong
{
    public partial class frm_donggoi_data
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txt_table = new DevExpress.XtraEditors.MemoEdit();
            btn_dong = new DevExpress.XtraEditors.SimpleButton();
            btn_luu = new DevExpress.XtraEditors.SimpleButton();
            folderBrowserDialog1 = new FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)txt_table.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(53, 13);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Script Data";
            // 
            // txt_table
            // 
            txt_table.Location = new System.Drawing.Point(71, 12);
            txt_table.Name = "txt_table";
            txt_table.Size = new System.Drawing.Size(677, 441);
            txt_table.TabIndex = 1;
            // 
            // btn_dong
            // 
            btn_dong.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_dong.Appearance.ForeColor = System.Drawing.Color.Black;
            btn_dong.Appearance.Options.UseForeColor = true;
            btn_dong.Image = Resources.exit;
            btn_dong.Location = new System.Drawing.Point(688, 459);
            btn_dong.Name = "btn_dong";
            btn_dong.Size = new System.Drawing.Size(60, 21);
            btn_dong.TabIndex = 14;
            btn_dong.TabStop = false;
            btn_dong.Text = "Đóng";
            btn_dong.Click += new EventHandler(this.btn_dong_Click);
            // 
            // btn_luu
            // 
            btn_luu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_luu.Appearance.ForeColor = System.Drawing.Color.Black;
            btn_luu.Appearance.Options.UseForeColor = true;
            btn_luu.Image = Resources.Save_16;
            btn_luu.Location = new System.Drawing.Point(608, 459);
            btn_luu.Name = "btn_luu";
            btn_luu.Size = new System.Drawing.Size(74, 21);
            btn_luu.TabIndex = 13;
            btn_luu.TabStop = false;
            btn_luu.Text = "Lưu";
            btn_luu.Click += new EventHandler(this.btn_luu_Click);
            // 
            // frm_donggoi_data
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(760, 492);
            Controls.Add(btn_dong);
            Controls.Add(btn_luu);
            Controls.Add(txt_table);
            Controls.Add(labelControl1);
            Name = "frm_donggoi_data";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Đóng gói dữ liệu";
            ((System.ComponentModel.ISupportInitialize)txt_table.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.MemoEdit txt_table;
        private DevExpress.XtraEditors.SimpleButton btn_dong;
        private DevExpress.XtraEditors.SimpleButton btn_luu;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
