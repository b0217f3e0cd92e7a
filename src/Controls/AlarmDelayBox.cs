/*
 * Provides a WinForms control for picking a delay in whole minutes through three drop-down lists
 * for days, hours and minutes. The constructor builds the designer layout and then fills the
 * lists, so each list's selected index equals the number it shows. Value's setter splits a minute
 * count into the three indexes. One SelectedIndexChanged handler, wired to all three lists,
 * recomputes the stored minute count from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanroVel.Controls
{
    public class AlarmDelayBox : UserControl
    {
        private int minutes;
        private const int MAX_DAYS = 31;
        /// <summary>
        /// 44640 is MAX_DAYS times 1440, that is, 31 days of minutes.
        /// </summary>
        private const int MAX_MINUTES = 44640;
        private const int MIN_MINUTES = 0;

        private System.ComponentModel.IContainer components = null;

        public AlarmDelayBox()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Items are added from zero upward, so the handler and Value use SelectedIndex directly as
        /// the day, hour or minute number.
        /// </summary>
        private void init()
        {
            for (int d = 0; d <= MAX_DAYS; d++)
            {
                cbxDay.Items.Add(d.ToString());
            }

            for (int h = 0; h <= 23; h++)
            {
                cbxHour.Items.Add(h.ToString());
            }

            for (int m = 0;m <= 59; m++)
            {
                cbxMinute.Items.Add(m.ToString());
            }
        }

        /// <summary>
        /// 有效值：0-44640，以分钟为单位
        /// </summary>
        public int Value
        {
            get { return minutes; }
            // Out-of-range input is clamped to 0..44640 before splitting. Each SelectedIndex
            // assignment raises the shared handler, which rewrites minutes from the lists. The
            // locals are computed first, so the final state matches the clamped input.
            set
            {
                minutes = value;
                if (minutes > MAX_MINUTES)
                {
                    minutes = MAX_MINUTES;
                }
                else if (minutes < 0)
                {
                    minutes = 0;
                }

                if (minutes == 0)
                {
                    cbxDay.SelectedIndex = 0;
                    cbxHour.SelectedIndex = 0;
                    cbxMinute.SelectedIndex = 0;
                }
                else
                {
                    // For 1500 minutes: day = 1 with a remainder of 60, so hour = 1 and minute =
                    // 0.
                    int day = minutes / 1440;
                    int minute = minutes - day * 1440;
                    cbxDay.SelectedIndex = day;

                    int hour = minute / 60;
                    cbxHour.SelectedIndex = hour;
                    minute = minute - hour * 60;

                    cbxMinute.SelectedIndex = minute;
                }
            }
        }


        /// <summary>
        /// At the top day only 0 hours and 0 minutes are allowed, which caps the total at 44640.
        /// Forcing those indexes can raise this handler again.
        /// </summary>
        private void cbxMinute_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxDay.SelectedIndex == MAX_DAYS)
            {
                cbxHour.SelectedIndex = 0;
                cbxMinute.SelectedIndex = 0;
            }

            int day = cbxDay.SelectedIndex;
            int hour = cbxHour.SelectedIndex;
            int minute = cbxMinute.SelectedIndex;

            minutes = day * 24 * 60 + hour * 60 + minute;

        }

        private void cbxMinute_Move(object sender, EventArgs e)
        {

        }

      

        private System.Windows.Forms.ComboBox cbxDay;
        private System.Windows.Forms.Label lblDay;
        private System.Windows.Forms.ComboBox cbxHour;
        private System.Windows.Forms.Label lblHour;
        private System.Windows.Forms.ComboBox cbxMinute;
        private System.Windows.Forms.Label lblMinute;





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
            this.cbxDay = new System.Windows.Forms.ComboBox();
            this.lblDay = new System.Windows.Forms.Label();
            this.cbxHour = new System.Windows.Forms.ComboBox();
            this.lblHour = new System.Windows.Forms.Label();
            this.cbxMinute = new System.Windows.Forms.ComboBox();
            this.lblMinute = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbxDay
            // 
            this.cbxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDay.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxDay.FormattingEnabled = true;
            this.cbxDay.Location = new System.Drawing.Point(0, 1);
            this.cbxDay.Name = "cbxDay";
            this.cbxDay.Size = new System.Drawing.Size(40, 20);
            this.cbxDay.TabIndex = 0;
            this.cbxDay.SelectedIndexChanged += new System.EventHandler(this.cbxMinute_SelectedIndexChanged);
            // 
            // lblDay
            // 
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new System.Drawing.Font("Arial", 7.5F);
            this.lblDay.Location = new System.Drawing.Point(43, 3);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(14, 13);
            this.lblDay.TabIndex = 1;
            this.lblDay.Text = "D";
            // 
            // cbxHour
            // 
            this.cbxHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHour.Font = new System.Drawing.Font("Times New Roman", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxHour.FormattingEnabled = true;
            this.cbxHour.Location = new System.Drawing.Point(60, 1);
            this.cbxHour.Name = "cbxHour";
            this.cbxHour.Size = new System.Drawing.Size(38, 20);
            this.cbxHour.TabIndex = 2;
            this.cbxHour.SelectedIndexChanged += new System.EventHandler(this.cbxMinute_SelectedIndexChanged);
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(102, 3);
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
            this.cbxMinute.Location = new System.Drawing.Point(120, 1);
            this.cbxMinute.Name = "cbxMinute";
            this.cbxMinute.Size = new System.Drawing.Size(44, 20);
            this.cbxMinute.TabIndex = 4;
            this.cbxMinute.SelectedIndexChanged += new System.EventHandler(this.cbxMinute_SelectedIndexChanged);
            this.cbxMinute.Move += new System.EventHandler(this.cbxMinute_Move);
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinute.Location = new System.Drawing.Point(168, 3);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.Size = new System.Drawing.Size(16, 13);
            this.lblMinute.TabIndex = 5;
            this.lblMinute.Text = "M";
            // 
            // AlarmDelayBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblMinute);
            this.Controls.Add(this.cbxMinute);
            this.Controls.Add(this.lblHour);
            this.Controls.Add(this.cbxHour);
            this.Controls.Add(this.lblDay);
            this.Controls.Add(this.cbxDay);
            this.Font = new System.Drawing.Font("Arial", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AlarmDelayBox";
            this.Size = new System.Drawing.Size(189, 22);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
