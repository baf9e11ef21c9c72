/*
 * A small dialog that lets the user pick template version 9 or 10 and, on OK, writes the choice
 * into the static FingerVersion910, which Sensor reads when connecting and on every capture.
 * Nothing is handed back to the caller. The form only sets that shared field and closes, so other
 * code sees the choice by reading the field after the dialog is gone.
 */
using System;
using System.Windows.Forms;

namespace UserInfo
{
    /// <summary>
    /// The finger version selection form: the template version (9 or 10) that the sensor connects
    /// with and that each capture stores.
    /// </summary>
    public class FingerVersion : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox gbVersion;
        private System.Windows.Forms.RadioButton rboVersion9;
        private System.Windows.Forms.RadioButton rboVersion10;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// The chosen version, shared by every Sensor dialog; 0 until a version is chosen.
        /// </summary>
        public static int FingerVersion910;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FingerVersion()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbVersion = new System.Windows.Forms.GroupBox();
            this.rboVersion9 = new System.Windows.Forms.RadioButton();
            this.rboVersion10 = new System.Windows.Forms.RadioButton();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbVersion
            // 
            this.gbVersion.Controls.Add(this.rboVersion9);
            this.gbVersion.Controls.Add(this.rboVersion10);
            this.gbVersion.Location = new System.Drawing.Point(12, 12);
            this.gbVersion.Name = "gbVersion";
            this.gbVersion.Size = new System.Drawing.Size(232, 46);
            this.gbVersion.TabIndex = 0;
            this.gbVersion.TabStop = false;
            this.gbVersion.Text = "Finger Version";
            // 
            // rboVersion9
            // 
            this.rboVersion9.AutoSize = true;
            this.rboVersion9.Location = new System.Drawing.Point(13, 19);
            this.rboVersion9.Name = "rboVersion9";
            this.rboVersion9.Size = new System.Drawing.Size(86, 17);
            this.rboVersion9.TabIndex = 1;
            this.rboVersion9.Text = "ZKFinger 9.0";
            this.rboVersion9.UseVisualStyleBackColor = true;
            // 
            // rboVersion10
            // 
            this.rboVersion10.AutoSize = true;
            this.rboVersion10.Location = new System.Drawing.Point(124, 19);
            this.rboVersion10.Name = "rboVersion10";
            this.rboVersion10.Size = new System.Drawing.Size(92, 17);
            this.rboVersion10.TabIndex = 2;
            this.rboVersion10.Text = "ZKFinger 10.0";
            this.rboVersion10.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(86, 68);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(84, 25);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FingerVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 105);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbVersion);
            this.Name = "FingerVersion";
            this.Text = "Finger Version";
            this.gbVersion.ResumeLayout(false);
            this.gbVersion.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            // If neither button is checked, the field keeps its previous value (0 on first use)
            // and the form still closes.
            if (rboVersion9.Checked)
            {
                FingerVersion910 = 9;
            }
            else if (rboVersion10.Checked)
            {
                FingerVersion910 = 10;
            }
            this.Close();
        }
    }
}
