/*
 * Dialog that lets the user pick a serial port from the system list or type one in. OK copies the
 * box's text into the shared CDefine.T_ComPort and closes with DialogResult.OK; Cancel closes and
 * leaves it unchanged.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ZalteTo
{
    public class FormPort : Form
    {
        private System.Windows.Forms.Label LB_Port;
        private System.Windows.Forms.ComboBox CB_Port;
        private System.Windows.Forms.Button Btn_OK;
        private System.Windows.Forms.Button Btn_Cancel;

        public FormPort()
        {
            InitializeComponent();

            // The list holds the ports the system reports; the box stays editable, so a device
            // path can also be typed.
            CB_Port.Items.AddRange(SerialPort.GetPortNames());
            // When no ports are reported, the box starts empty.
            if (CB_Port.Items.Count > 0)
            {
                CB_Port.SelectedIndex = 0;
            }
        }

        private void Btn_OK_Click(object sender, EventArgs e)
        {
            // Text is read rather than SelectedItem, so a typed name is kept as well.
            CDefine.T_ComPort = CB_Port.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.LB_Port = new System.Windows.Forms.Label();
            this.CB_Port = new System.Windows.Forms.ComboBox();
            this.Btn_OK = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LB_Port
            // 
            this.LB_Port.AutoSize = true;
            this.LB_Port.Location = new System.Drawing.Point(12, 15);
            this.LB_Port.Name = "LB_Port";
            this.LB_Port.Size = new System.Drawing.Size(30, 15);
            this.LB_Port.TabIndex = 0;
            this.LB_Port.Text = "Port";
            // 
            // CB_Port
            // 
            this.CB_Port.Location = new System.Drawing.Point(60, 12);
            this.CB_Port.Name = "CB_Port";
            this.CB_Port.Size = new System.Drawing.Size(180, 23);
            this.CB_Port.TabIndex = 1;
            // 
            // Btn_OK
            // 
            this.Btn_OK.Location = new System.Drawing.Point(84, 45);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(75, 26);
            this.Btn_OK.TabIndex = 2;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.UseVisualStyleBackColor = true;
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Location = new System.Drawing.Point(165, 45);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(75, 26);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // FormPort
            // 
            this.AcceptButton = this.Btn_OK;
            this.CancelButton = this.Btn_Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 80);
            this.Controls.Add(this.LB_Port);
            this.Controls.Add(this.CB_Port);
            this.Controls.Add(this.Btn_OK);
            this.Controls.Add(this.Btn_Cancel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPort";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Connect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
