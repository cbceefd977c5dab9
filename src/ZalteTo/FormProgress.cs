/*
 * Small dialog whose 1 ms timer turns a percentage into whole progress-bar steps and shows the
 * percentage as text. SetValue only stores the base plus the given value. The tick handler rounds
 * that up to steps of 100 / maxStep and performs any steps not yet taken, so the bar moves forward
 * but never back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZalteTo
{
    public class FormProgress : Form
    {
        private int m_iMaxStep = 5;
        private int m_iBaseVal;
        private int m_iStepUnit;

        private int m_iPGVal;
        private int m_iPreStep;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LB_State;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Timer timer_progress;

        public FormProgress()
        {
            InitializeComponent();
            m_iPGVal = 0;
            m_iPreStep = 0;

            m_iStepUnit = (100 / m_iMaxStep);

            progressBar.Value = 0;
            progressBar.Step = m_iStepUnit;
        }

        public FormProgress(int baseVal)
        {
            InitializeComponent();

            m_iBaseVal = baseVal;

            m_iStepUnit = (100/ m_iMaxStep);
            
            m_iPGVal = 0;
            m_iPreStep = 0;

            progressBar.Value = 0;
            progressBar.Step = m_iStepUnit;

            SetValue(0);
        }

        /// <summary>
        /// maxStep must be 1 to 100. A value of 0 divides by zero here, and above 100 the step unit
        /// is 0 and the tick divides by it. With 3 steps the unit is 33, so the bar tops out at 99.
        /// </summary>
        public FormProgress(int baseVal, int maxStep)
        {
            InitializeComponent();

            m_iBaseVal = baseVal;
            m_iMaxStep = maxStep;
            
            m_iStepUnit = (100 / m_iMaxStep);

            m_iPGVal = 0;

            progressBar.Value = 0;
            progressBar.Step = m_iStepUnit;

            SetValue(0);
        }

        public void SetValue(int PGValue)
        {
            
            m_iPGVal = m_iBaseVal + PGValue;
        }

        private void timer_progress_Tick(object sender, EventArgs e)
        {
            timer_progress.Enabled = false;

            // Rounds up: with unit 20, a value of 45 gives 2 plus 1 for the remainder, so 3 steps
            // put the bar at 60 while the label reads "45 %".
            int curStep = m_iPGVal / m_iStepUnit;
            if(m_iPGVal%m_iStepUnit > 0)
                curStep++;

            if (curStep > m_iMaxStep)
                curStep = m_iMaxStep;

            if (m_iPreStep < curStep)
            {
                for (int idx = m_iPreStep; idx < curStep; idx++)
                {
                    this.progressBar.PerformStep();
                    m_iPreStep++;
                }
            }
            // The label is capped at 100 even when base plus value exceeds it.
            if (m_iPGVal > 100)
                LB_State.Text = "100 %";
            else
                LB_State.Text = m_iPGVal.ToString() + " %";

            timer_progress.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout sets Value to 100 and starts the timer, and the constructors then reset Value
        /// to 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LB_State = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.timer_progress = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LB_State);
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(276, 64);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // LB_State
            // 
            this.LB_State.AutoSize = true;
            this.LB_State.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LB_State.Location = new System.Drawing.Point(115, 40);
            this.LB_State.Name = "LB_State";
            this.LB_State.Size = new System.Drawing.Size(46, 19);
            this.LB_State.TabIndex = 5;
            this.LB_State.Text = "  0 %";
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar.Location = new System.Drawing.Point(9, 16);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar.MarqueeAnimationSpeed = 3;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(259, 20);
            this.progressBar.Step = 5;
            this.progressBar.TabIndex = 4;
            this.progressBar.Value = 100;
            // 
            // timer_progress
            // 
            this.timer_progress.Enabled = true;
            this.timer_progress.Interval = 1;
            this.timer_progress.Tick += new System.EventHandler(this.timer_progress_Tick);
            // 
            // FormProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(286, 67);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
