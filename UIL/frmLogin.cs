/*
 * Checks a username and password through the business layer, then unlocks the menus of its MDI
 * parent and records the session in shared static state. btnEnter_Click does the whole login: it
 * rejects empty fields, looks up the user with a converted name and an encoded password, and for
 * an active user enables menu entries, fills StaticVariable and updates the parent's labels and
 * buttons. On Load the date pickers are set to today's Persian calendar date. Pressing Return in
 * the date controls or the password box runs the same login path.
 */
namespace BriveRio.UIL
{
    using BriveRio.BLL;
    using BriveRio.BLL.Entity;
    using BriveRio.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class frmLogin : Form
    {
        private Button btnConnection;
        private Button btnEnter;
        private Button btnExit;
        private IContainer components = null;
        /// <summary>
        /// Items are the two-digit strings "31" down to "01". Text goes straight into the system
        /// date, so Load pads its value to the same form.
        /// </summary>
        private DomainUpDown dudDay;
        private DomainUpDown dudMonth;
        private ErrorProvider errLogin;
        private GroupBox grbInfo;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label lblComment;
        /// <summary>
        /// Its range is 1300 to 2000. Load assigns the current Persian year, which must fall inside
        /// this range or setting Value throws.
        /// </summary>
        private NumericUpDown nudYear;
        private PictureBox pictureBox2;
        private TextBox txtPassword;
        private TextBox txtUserName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmLogin));
            this.grbInfo = new GroupBox();
            this.btnConnection = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.nudYear = new NumericUpDown();
            this.dudMonth = new DomainUpDown();
            this.dudDay = new DomainUpDown();
            this.label5 = new Label();
            this.lblComment = new Label();
            this.btnExit = new Button();
            this.btnEnter = new Button();
            this.pictureBox2 = new PictureBox();
            this.txtPassword = new TextBox();
            this.label2 = new Label();
            this.txtUserName = new TextBox();
            this.label1 = new Label();
            this.errLogin = new ErrorProvider(this.components);
            this.grbInfo.SuspendLayout();
            this.nudYear.BeginInit();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            ((ISupportInitialize) this.errLogin).BeginInit();
            this.SuspendLayout();
            this.grbInfo.Controls.Add(this.btnConnection);
            this.grbInfo.Controls.Add(this.label3);
            this.grbInfo.Controls.Add(this.label4);
            this.grbInfo.Controls.Add(this.nudYear);
            this.grbInfo.Controls.Add(this.dudMonth);
            this.grbInfo.Controls.Add(this.dudDay);
            this.grbInfo.Controls.Add(this.label5);
            this.grbInfo.Controls.Add(this.lblComment);
            this.grbInfo.Controls.Add(this.btnExit);
            this.grbInfo.Controls.Add(this.btnEnter);
            this.grbInfo.Controls.Add(this.pictureBox2);
            this.grbInfo.Controls.Add(this.txtPassword);
            this.grbInfo.Controls.Add(this.label2);
            this.grbInfo.Controls.Add(this.txtUserName);
            this.grbInfo.Controls.Add(this.label1);
            this.grbInfo.Location = new Point(15, 12);
            this.grbInfo.Name = "grbInfo";
            this.grbInfo.Size = new Size(406, 158);
            this.grbInfo.TabIndex = 0;
            this.grbInfo.TabStop = false;
            this.btnConnection.Image = (Image) manager.GetObject("btnConnection.Image");
            this.btnConnection.ImageAlign = ContentAlignment.MiddleRight;
            this.btnConnection.Location = new Point(298, 125);
            this.btnConnection.Name = "btnConnection";
            this.btnConnection.Size = new Size(100, 24);
            this.btnConnection.TabIndex = 80;
            this.btnConnection.Text = "تنظیمات شبکه";
            this.btnConnection.TextAlign = ContentAlignment.MiddleLeft;
            this.btnConnection.UseVisualStyleBackColor = true;
            this.btnConnection.Click += new EventHandler(this.btnConnection_Click);
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.label3.Location = new Point(190, 79);
            this.label3.Name = "label3";
            this.label3.Size = new Size(11, 13);
            this.label3.TabIndex = 79;
            this.label3.Text = "/";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.label4.Location = new Point(241, 79);
            this.label4.Name = "label4";
            this.label4.Size = new Size(11, 13);
            this.label4.TabIndex = 78;
            this.label4.Text = "/";
            this.nudYear.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.nudYear.Location = new Point(142, 75);
            this.nudYear.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudYear.Minimum = new decimal(new int[] { 1300, 0, 0, 0 });
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new Size(48, 21);
            this.nudYear.TabIndex = 5;
            this.nudYear.UpDownAlign = LeftRightAlignment.Left;
            this.nudYear.Value = new decimal(new int[] { 1300, 0, 0, 0 });
            this.nudYear.KeyDown += new KeyEventHandler(this.nudYear_KeyDown);
            this.dudMonth.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.dudMonth.Items.Add("12");
            this.dudMonth.Items.Add("11");
            this.dudMonth.Items.Add("10");
            this.dudMonth.Items.Add("09");
            this.dudMonth.Items.Add("08");
            this.dudMonth.Items.Add("07");
            this.dudMonth.Items.Add("06");
            this.dudMonth.Items.Add("05");
            this.dudMonth.Items.Add("04");
            this.dudMonth.Items.Add("03");
            this.dudMonth.Items.Add("02");
            this.dudMonth.Items.Add("01");
            this.dudMonth.Location = new Point(201, 75);
            this.dudMonth.Name = "dudMonth";
            this.dudMonth.Size = new Size(40, 21);
            this.dudMonth.TabIndex = 4;
            this.dudMonth.UpDownAlign = LeftRightAlignment.Left;
            this.dudMonth.KeyDown += new KeyEventHandler(this.dudMonth_KeyDown);
            this.dudDay.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.dudDay.Items.Add("31");
            this.dudDay.Items.Add("30");
            this.dudDay.Items.Add("29");
            this.dudDay.Items.Add("28");
            this.dudDay.Items.Add("27");
            this.dudDay.Items.Add("26");
            this.dudDay.Items.Add("25");
            this.dudDay.Items.Add("24");
            this.dudDay.Items.Add("23");
            this.dudDay.Items.Add("22");
            this.dudDay.Items.Add("21");
            this.dudDay.Items.Add("20");
            this.dudDay.Items.Add("19");
            this.dudDay.Items.Add("18");
            this.dudDay.Items.Add("17");
            this.dudDay.Items.Add("16");
            this.dudDay.Items.Add("15");
            this.dudDay.Items.Add("14");
            this.dudDay.Items.Add("13");
            this.dudDay.Items.Add("12");
            this.dudDay.Items.Add("11");
            this.dudDay.Items.Add("10");
            this.dudDay.Items.Add("09");
            this.dudDay.Items.Add("08");
            this.dudDay.Items.Add("07");
            this.dudDay.Items.Add("06");
            this.dudDay.Items.Add("05");
            this.dudDay.Items.Add("04");
            this.dudDay.Items.Add("03");
            this.dudDay.Items.Add("02");
            this.dudDay.Items.Add("01");
            this.dudDay.Location = new Point(252, 75);
            this.dudDay.Name = "dudDay";
            this.dudDay.Size = new Size(40, 21);
            this.dudDay.TabIndex = 3;
            this.dudDay.UpDownAlign = LeftRightAlignment.Left;
            this.dudDay.KeyDown += new KeyEventHandler(this.dudDay_KeyDown);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(298, 79);
            this.label5.Name = "label5";
            this.label5.Size = new Size(77, 13);
            this.label5.TabIndex = 77;
            this.label5.Text = "تاریخ سیستم :";
            this.lblComment.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.lblComment.ForeColor = Color.Red;
            this.lblComment.Location = new Point(142, 106);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new Size(225, 13);
            this.lblComment.TabIndex = 17;
            this.lblComment.Text = "lblComment";
            this.lblComment.Visible = false;
            this.btnExit.Image = (Image) manager.GetObject("btnExit.Image");
            this.btnExit.ImageAlign = ContentAlignment.MiddleRight;
            this.btnExit.Location = new Point(146, 125);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(70, 24);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "انصراف";
            this.btnExit.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnEnter.Image = (Image) manager.GetObject("btnEnter.Image");
            this.btnEnter.ImageAlign = ContentAlignment.MiddleRight;
            this.btnEnter.Location = new Point(222, 125);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(70, 24);
            this.btnEnter.TabIndex = 6;
            this.btnEnter.Text = "ورود";
            this.btnEnter.TextAlign = ContentAlignment.MiddleLeft;
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            this.pictureBox2.Image = (Image) manager.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(6, 20);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(116, 129);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            this.txtPassword.Font = new Font("Tahoma", 9f, FontStyle.Bold, GraphicsUnit.Point, 178);
            this.txtPassword.Location = new Point(142, 47);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(150, 22);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(298, 50);
            this.label2.Name = "label2";
            this.label2.Size = new Size(52, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "رمز عبور :";
            this.txtUserName.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 178);
            this.txtUserName.Location = new Point(142, 20);
            this.txtUserName.MaxLength = 50;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(150, 21);
            this.txtUserName.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(298, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "کلمه کاربری :";
            this.errLogin.ContainerControl = this;
            this.errLogin.Icon = (Icon) manager.GetObject("errLogin.Icon");
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(436, 176);
            this.Controls.Add(this.grbInfo);
            this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 178);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  ورود کاربر";
            this.Load += new EventHandler(this.frmLogin_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmLogin_FormClosed);
            this.grbInfo.ResumeLayout(false);
            this.grbInfo.PerformLayout();
            this.nudYear.EndInit();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            ((ISupportInitialize) this.errLogin).EndInit();
            this.ResumeLayout(false);
        }

        public frmLogin()
        {
            this.InitializeComponent();
        }

        private void btnConnection_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the login form waits until the network settings dialog
            // closes.
            frmConnection connection = new frmConnection();
            connection.ShowDialog();
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            bool hasError = false;
            this.errLogin.Clear();
            // Both checks run before anything returns, so both boxes can show an error icon at
            // once; Clear above removes the icons from the previous attempt.
            if (this.txtUserName.Text.Trim() == "")
            {
                this.errLogin.SetIconAlignment(this.txtUserName, ErrorIconAlignment.MiddleLeft);
                this.errLogin.SetError(this.txtUserName, Resources.ResourceManager.GetString("ErrEmptyUsername"));
                hasError = true;
            }
            if (this.txtPassword.Text.Trim() == "")
            {
                this.errLogin.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleLeft);
                this.errLogin.SetError(this.txtPassword, Resources.ResourceManager.GetString("ErrEmptyPassword"));
                hasError = true;
            }
            if (!hasError)
            {
                this.Cursor = Cursors.WaitCursor;
                User user;
                Utility util = new Utility();
                // The form must be shown as an MDI child of frmParent, since a successful login
                // writes to its menus and labels.
                frmParent mdiParent = (frmParent) this.MdiParent;
                this.lblComment.Visible = false;
                Public publicData = new Public();
                // The name is trimmed and passed through ChangeChar, and the password is trimmed
                // and encoded, before the lookup. A null result means no match.
                user = publicData.IdentifyUser(util.ChangeChar(this.txtUserName.Text.Trim()), util.Encode(this.txtPassword.Text.Trim()));
                if (user != null)
                {
                    // Only status "1" lets the user in. Any other status shows the inactive
                    // message and leaves the form open.
                    if (user.UserStatusId == "1")
                    {
                        // MenuItem lists dropdown item names, and MenuItemCount gives, for each
                        // top-level menu in order, how many of those names belong to it. For
                        // example, counts "2 1" with names "a b c" enable a and b under menu 0 and
                        // c under menu 1.
                        string[] menuItems = user.MenuItem.Split(' ');
                        string[] menuItemCounts = user.MenuItemCount.Split(' ');
                        int itemIndex = 0;
                        // itemIndex keeps running across menus, while menuIndex resets nothing.
                        // There must be one count per top-level menu, and the counts must not
                        // total more than the number of names.
                        int menuIndex = 0;
                        while (menuIndex < mdiParent.mnuMain.Items.Count)
                        {
                            for (int i = 0; i < int.Parse(menuItemCounts[menuIndex]); i++)
                            {
                                ((ToolStripMenuItem) mdiParent.mnuMain.Items[menuIndex]).DropDownItems[menuItems[itemIndex]].Enabled = true;
                                itemIndex++;
                            }
                            menuIndex++;
                        }
                        StaticVariable.Id = user.Id;
                        StaticVariable.Name = user.Name;
                        StaticVariable.Username = user.Username;
                        StaticVariable.Password = user.Password;
                        // The date is built as year/month/day. For example, 1402, "05" and "09"
                        // give "1402/05/09".
                        StaticVariable.SystemDate = this.nudYear.Value + "/" + this.dudMonth.Text + "/" + this.dudDay.Text;
                        mdiParent.lblActiveUser.Text = user.Name;
                        mdiParent.lblActiveUsername.Text = user.Username;
                        mdiParent.lblSystemDate.Text = this.nudYear.Value + "/" + this.dudMonth.Text + "/" + this.dudDay.Text;
                        ((ToolStripMenuItem) mdiParent.mnuMain.Items[0]).DropDownItems["mnuLogin"].Enabled = false;
                        // These parent buttons are enabled only here, after a successful login.
                        mdiParent.btnChangeDate.Enabled = true;
                        mdiParent.btnChangePassword.Enabled = true;
                        StaticVariable.FormLogin_Shown = false;
                        // The reminder count is read for the logged-in user and shown in the
                        // parent's link label.
                        StaticVariable.ReminderCount = publicData.ReminderCount(user.Id);
                        mdiParent.lilReminder.Text = "شما  " + StaticVariable.ReminderCount + "  یادآوری دارید";
                        this.Cursor = Cursors.Default;
                        // Disposing closes the form once the session is set up.
                        this.Dispose();
                    }
                    else
                    {
                        this.lblComment.Visible = true;
                        this.lblComment.Text = "کاربر مورد نظر غیر فعال می باشد";
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
                else
                {
                    this.lblComment.Visible = true;
                    this.lblComment.Text = "نام کاربری یا رمز عبور صحیح نمی باشد";
                    this.Cursor = Cursors.Default;
                    return;
                }
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancelling clears the flag and closes the form without changing the parent.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            StaticVariable.FormLogin_Shown = false;
            this.Dispose();
        }

        private void dudDay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEnter_Click(sender, e);
            }
            // Every key except Up and Down is suppressed, Return included, after it submits. The
            // day can then only be stepped through its list and stays a two-digit item.
            if ((e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down))
            {
                e.SuppressKeyPress = true;
            }
        }

        private void dudMonth_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEnter_Click(sender, e);
            }
            // Same rule as the day control, so the month stays one of "01" to "12".
            if ((e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down))
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Sets the date to today once, when the form loads, so an edit survives switching away.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            PersianCalendar calendar = new PersianCalendar();
            DateTime now = DateTime.Now;
            string day;
            // Single-digit days get a leading zero, so 7 becomes "07" and matches an item in
            // dudDay.
            if ((calendar.GetDayOfMonth(now) >= 1) && (calendar.GetDayOfMonth(now) <= 9))
            {
                day = "0" + calendar.GetDayOfMonth(now);
            }
            else
            {
                day = calendar.GetDayOfMonth(now).ToString();
            }
            // Months are padded the same way, so 3 becomes "03".
            string month = (calendar.GetMonth(now) >= 1) && (calendar.GetMonth(now) <= 9) ? ("0" + calendar.GetMonth(now)) : calendar.GetMonth(now).ToString();
            this.dudDay.Text = day;
            this.dudMonth.Text = month;
            this.nudYear.Value = calendar.GetYear(now);
        }

        private void frmLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            StaticVariable.FormLogin_Shown = false;
        }

        private void nudYear_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnEnter_Click(sender, e);
            }
            // Typing is blocked here as well, so the year changes only by stepping within Minimum
            // and Maximum.
            if ((e.KeyCode != Keys.Up) && (e.KeyCode != Keys.Down))
            {
                e.SuppressKeyPress = true;
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            // The user name box has no KeyDown handler, so Return only submits from the password
            // box and the date controls.
            if (e.KeyCode == Keys.Return)
            {
                this.btnEnter_Click(sender, e);
            }
        }
    }
}
