/*
 * Provides a WinForms control for choosing a duration as hours, minutes and ten-second steps from
 * three drop-down lists. init fills the lists so each selected index maps straight to a number.
 * Setting setMax_Hours rebuilds the lists for a new hour limit and recomputes MAX_SECONDS. Value's
 * setter clamps a second count and splits it into the three indexes, and its getter rebuilds a
 * total from the current indexes. One SelectedIndexChanged handler, shared by all three lists,
 * zeroes minutes and seconds whenever the top hour is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    public class AlarmDelayBoxHms : UserControl
    {
        private int seconds;


        private int MAX_HOURS = 9;
        /// <summary>
        /// Starts as 9 hours in seconds, 32400; init recomputes it from MAX_HOURS.
        /// </summary>
        private int MAX_SECONDS = 9 * 60 * 60;
        private int MIN_SECONDS = 0;

        private System.ComponentModel.IContainer components = null;

        public AlarmDelayBoxHms()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            // Clearing first lets init run again from setMax_Hours without duplicating items.
            // Clearing also drops any current selection, so Value needs setting again after the
            // hour limit changes.
            cbxHour.Items.Clear();
            cbxMinute.Items.Clear();
            cbxSecond.Items.Clear();

            MAX_SECONDS = MAX_HOURS * 60 * 60;

            for (int h = 0; h <= MAX_HOURS; h++)
            {
                cbxHour.Items.Add(h.ToString());
            }

            for (int m = 0;m <= 59; m++)
            {
                cbxMinute.Items.Add(m.ToString());
            }

            // This adds six items, 0 to 50 in steps of ten, so a seconds index times ten gives
            // seconds.
            for (int s = 0; s <= 50 ; s+=10)
            {
                cbxSecond.Items.Add(s.ToString());
            }
        }

        public int setMax_Hours
        {
            set {
                MAX_HOURS = value;
                init();
            }
        }

        public int Value
        {

            get {
                int hours_index = cbxHour.SelectedIndex;
                int minutes_index = cbxMinute.SelectedIndex;
                int seconds_index = cbxSecond.SelectedIndex * 10;

                seconds = hours_index * 60 * 60 + minutes_index * 60 + seconds_index;
                return seconds/10;
            }
            set
            {
                seconds = value;
                if (seconds > MAX_SECONDS)
                {
                    seconds = MAX_SECONDS;
                }
                else if (seconds < 0)
                {
                    seconds = MIN_SECONDS;
                }

                if (seconds == 0)
                {
                    cbxHour.SelectedIndex = 0;
                    cbxMinute.SelectedIndex = 0;
                    cbxSecond.SelectedIndex = 0;
                }
                else
                {
                    // For 3725 seconds: hour = 1 with a remainder of 125, then minute = 2 with a
                    // remainder of 5, then second index = 0, so the five leftover seconds are
                    // dropped.
                    int s = seconds;

                    int hour = s / 60 / 60;
                    cbxHour.SelectedIndex = hour;
                    s = s - hour * 60 * 60;

                    int minute = s / 60;
                    cbxMinute.SelectedIndex = minute;
                    s = s - minute * 60;

                    int second = s / 10;
                    if (second < 0) { second = 0; }
                    // Clamps the index to the last seconds item so it never exceeds the list.
                    if (second > cbxSecond.Items.Count - 1) { second = cbxSecond.Items.Count - 1; }
                    cbxSecond.SelectedIndex = second;
                }
            }
        }

        private void Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            try {
                // Any failure to parse the hour text, such as empty text before a selection, is
                // swallowed by the catch and leaves the other lists untouched.
                if (cbxHour.Text != null && Convert.ToInt16(cbxHour.Text) == this.MAX_HOURS)
                {
                    cbxMinute.SelectedIndex = 0;
                    cbxSecond.SelectedIndex = 0;
                }
            }
            catch (Exception) { }
        }
      

        private System.Windows.Forms.ComboBox cbxHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.ComboBox cbxMinute;
        private System.Windows.Forms.Label lblMinute;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.ComboBox cbxSecond;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.cbxHour = new System.Windows.Forms.ComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cbxMinute = new System.Windows.Forms.ComboBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.lblSecond = new System.Windows.Forms.Label();
            this.cbxSecond = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbxHour
            // 
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(0, 0);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(38, 20);
            this.cbxHour.TabIndex = 2;
            this.cbxHour.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(43, 2);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(14, 13);
            this.lblHour.TabIndex = 3;
            this.lblHour.Text = "H";
            // 
            // cbxMinute
            // 
            this.cbxMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMinute.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxMinute.FormattingEnabled = true;
            this.cbxMinute.Location = new System.Drawing.Point(63, 0);
            this.cbxMinute.Name = "cbxMinute";
            this.cbxMinute.Size = new System.Drawing.Size(44, 20);
            this.cbxMinute.TabIndex = 4;
            this.cbxMinute.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(111, 2);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(16, 13);
            this.lblMinute.TabIndex = 5;
            this.lblMinute.Text = "M";
            // 
            // lblSecond
            // 
            this.lblSecond.AutoSize = true;
            this.lblSecond.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecond.Location = new System.Drawing.Point(173, 2);
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.Size = new System.Drawing.Size(14, 13);
            this.lblSecond.TabIndex = 7;
            this.lblSecond.Text = "S";
            // 
            // cbxSecond
            // 
            this.cbxSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSecond.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxSecond.FormattingEnabled = true;
            this.cbxSecond.Location = new System.Drawing.Point(129, 0);
            this.cbxSecond.Name = "cbxSecond";
            this.cbxSecond.Size = new System.Drawing.Size(40, 20);
            this.cbxSecond.TabIndex = 6;
            this.cbxSecond.SelectedIndexChanged += new System.EventHandler(this.Value_SelectedIndexChanged);
            // 
            // AlarmDelayBoxHms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSecond);
            this.Controls.Add(this.cbxSecond);
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.cbxMinute);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cbxHour);
            this.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmDelayBoxHms";
            this.Size = new System.Drawing.Size(189, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
