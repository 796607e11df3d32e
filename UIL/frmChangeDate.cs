/*
 * Loads StaticVariable.SystemDate into year, month and day controls and, when confirmed, writes
 * the chosen values back as "yyyy/mm/dd".
 */
namespace BriveRio.UIL
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveRio.BLL.Entity;

    /// <summary>
    /// Changes the system date chosen at sign-in, with the sign-in form's year, month and day
    /// controls.
    /// </summary>
    public class frmChangeDate : Form
    {
        private Label label1;
        private NumericUpDown nudYear;
        private DomainUpDown dudMonth;
        private DomainUpDown dudDay;
        private Button btnEnter;
        private Button btnExit;

        public frmChangeDate()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.nudYear = new NumericUpDown();
            this.dudMonth = new DomainUpDown();
            this.dudDay = new DomainUpDown();
            this.btnEnter = new Button();
            this.btnExit = new Button();
            this.nudYear.BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(190, 17);
            this.label1.Name = "label1";
            this.label1.Text = "تاریخ سیستم :";
            this.nudYear.Location = new Point(20, 14);
            this.nudYear.Maximum = 2000;
            this.nudYear.Minimum = 1300;
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new Size(48, 21);
            this.nudYear.TabIndex = 3;
            this.nudYear.UpDownAlign = LeftRightAlignment.Left;
            for (int Month = 12; Month >= 1; Month--)
            {
                this.dudMonth.Items.Add(Month.ToString("00"));
            }
            this.dudMonth.Location = new Point(74, 14);
            this.dudMonth.Name = "dudMonth";
            this.dudMonth.Size = new Size(40, 21);
            this.dudMonth.TabIndex = 2;
            this.dudMonth.UpDownAlign = LeftRightAlignment.Left;
            for (int Day = 31; Day >= 1; Day--)
            {
                this.dudDay.Items.Add(Day.ToString("00"));
            }
            this.dudDay.Location = new Point(120, 14);
            this.dudDay.Name = "dudDay";
            this.dudDay.Size = new Size(40, 21);
            this.dudDay.TabIndex = 1;
            this.dudDay.UpDownAlign = LeftRightAlignment.Left;
            this.btnEnter.DialogResult = DialogResult.OK;
            this.btnEnter.Location = new Point(144, 50);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(70, 24);
            this.btnEnter.TabIndex = 4;
            this.btnEnter.Text = "تایید";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(68, 50);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(70, 24);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "انصراف";
            this.btnExit.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnEnter;
            this.CancelButton = this.btnExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(280, 86);
            this.Controls.AddRange(new Control[] { this.label1, this.nudYear, this.dudMonth, this.dudDay, this.btnEnter, this.btnExit });
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeDate";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  تغییر تاریخ سیستم";
            this.Load += new EventHandler(this.frmChangeDate_Load);
            this.nudYear.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Starts from the current system date, "yyyy/mm/dd".
        /// </summary>
        private void frmChangeDate_Load(object sender, EventArgs e)
        {
            // Expects three '/'-separated parts with a numeric year; an empty or malformed date
            // throws here, as does a year outside 1300–2000 when set on nudYear.
            string[] Date = StaticVariable.SystemDate.Split('/');
            this.nudYear.Value = decimal.Parse(Date[0]);
            this.dudMonth.Text = Date[1];
            this.dudDay.Text = Date[2];
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // Month and day are taken as their text, so 1402, "05" and "09" give "1402/05/09"; the
            // dialog then closes through btnEnter's DialogResult.OK.
            StaticVariable.SystemDate = this.nudYear.Value + "/" + this.dudMonth.Text + "/" + this.dudDay.Text;
        }
    }
}
