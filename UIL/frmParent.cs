/*
 * Hosts the other windows as MDI children and drives the session. On load it checks the database
 * connection and opens the sign-in window; sign-out returns the menus, status bar and
 * StaticVariable user fields to their signed-out state. StaticVariable.FormLogin_Shown, set
 * whenever the sign-in window opens, keeps the sign-in item from opening a second one. The
 * definition and operation items share one handler that picks the frmPrintReport mode from the
 * item's name, so renaming such an item changes the report it opens.
 */
namespace BriveRio.UIL
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveRio.BLL;
    using BriveRio.BLL.Entity;

    /// <summary>
    /// The MDI main window. Its menu has the same items, names and order as frmUser's rights
    /// menu, since frmLogin enables a user's items by index and name. Every item but sign-in and
    /// exit stays disabled until sign-in.
    /// </summary>
    public class frmParent : Form
    {
        public MenuStrip mnuMain;
        private ToolStripMenuItem mnuSystem;
        private ToolStripMenuItem mnuLogin;
        private ToolStripMenuItem mnuLogout;
        private ToolStripMenuItem mnuUser;
        private ToolStripMenuItem mnuSetting;
        private ToolStripMenuItem mnuBackup;
        private ToolStripMenuItem mnuRestore;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuBaseInformation;
        private ToolStripMenuItem mnuCityState;
        private ToolStripMenuItem mnuRelationshipWay;
        private ToolStripMenuItem mnuCrType;
        private ToolStripMenuItem mnuCustomerGroup;
        private ToolStripMenuItem mnuStuffGroup;
        private ToolStripMenuItem mnuStuff;
        private ToolStripMenuItem mnuOperation;
        private ToolStripMenuItem mnuReminder;
        private ToolStripMenuItem mnuReserve;
        private ToolStripMenuItem mnuOrder;
        private ToolStripMenuItem mnuCr;
        private ToolStripMenuItem mnuCustomer;
        private FlowLayoutPanel pnlStatus;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Public; within this class they are only cleared or disabled, except lblSystemDate, which
        /// is refreshed after a date change.
        /// </summary>
        public Label lblActiveUser;
        public Label lblActiveUsername;
        public Label lblSystemDate;
        public LinkLabel lilReminder;
        public Button btnChangeDate;
        public Button btnChangePassword;

        /// <summary>
        /// Only builds the controls: frmLogin makes a throw-away instance to count the menus.
        /// </summary>
        public frmParent()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.mnuMain = new MenuStrip();
            this.mnuSystem = new ToolStripMenuItem();
            this.mnuLogin = new ToolStripMenuItem();
            this.mnuLogout = new ToolStripMenuItem();
            this.mnuUser = new ToolStripMenuItem();
            this.mnuSetting = new ToolStripMenuItem();
            this.mnuBackup = new ToolStripMenuItem();
            this.mnuRestore = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuBaseInformation = new ToolStripMenuItem();
            this.mnuCityState = new ToolStripMenuItem();
            this.mnuRelationshipWay = new ToolStripMenuItem();
            this.mnuCrType = new ToolStripMenuItem();
            this.mnuCustomerGroup = new ToolStripMenuItem();
            this.mnuStuffGroup = new ToolStripMenuItem();
            this.mnuStuff = new ToolStripMenuItem();
            this.mnuOperation = new ToolStripMenuItem();
            this.mnuReminder = new ToolStripMenuItem();
            this.mnuReserve = new ToolStripMenuItem();
            this.mnuOrder = new ToolStripMenuItem();
            this.mnuCr = new ToolStripMenuItem();
            this.mnuCustomer = new ToolStripMenuItem();
            this.pnlStatus = new FlowLayoutPanel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.lblActiveUser = new Label();
            this.lblActiveUsername = new Label();
            this.lblSystemDate = new Label();
            this.lilReminder = new LinkLabel();
            this.btnChangeDate = new Button();
            this.btnChangePassword = new Button();
            this.mnuMain.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            this.mnuMain.Items.AddRange(new ToolStripItem[] { this.mnuSystem, this.mnuBaseInformation, this.mnuOperation });
            this.mnuMain.Name = "mnuMain";
            this.mnuSystem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuLogin, this.mnuLogout, this.mnuUser, this.mnuSetting, this.mnuBackup, this.mnuRestore, this.mnuExit });
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Text = "سیستم";
            this.mnuLogin.Name = "mnuLogin";
            this.mnuLogin.Text = "ورود کاربر";
            this.mnuLogout.Name = "mnuLogout";
            this.mnuLogout.Text = "خروج کاربر";
            this.mnuLogout.Enabled = false;
            this.mnuUser.Name = "mnuUser";
            this.mnuUser.Text = "کاربران سیستم";
            this.mnuUser.Enabled = false;
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Text = "تنظیمات سیستم";
            this.mnuSetting.Enabled = false;
            this.mnuBackup.Name = "mnuBackup";
            this.mnuBackup.Text = "پشتیبان گیری از بانک اطلاعاتی";
            this.mnuBackup.Enabled = false;
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Text = "بازیابی بانک اطلاعاتی";
            this.mnuRestore.Enabled = false;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "خروج";
            this.mnuBaseInformation.DropDownItems.AddRange(new ToolStripItem[] { this.mnuCityState, this.mnuRelationshipWay, this.mnuCrType, this.mnuCustomerGroup, this.mnuStuffGroup, this.mnuStuff });
            this.mnuBaseInformation.Name = "mnuBaseInformation";
            this.mnuBaseInformation.Text = "تعاریف پایه";
            this.mnuCityState.Name = "mnuCityState";
            this.mnuCityState.Text = "تعریف مناطق شهری";
            this.mnuCityState.Enabled = false;
            this.mnuRelationshipWay.Name = "mnuRelationshipWay";
            this.mnuRelationshipWay.Text = "تعریف نحوه آشنایی با مشتریان";
            this.mnuRelationshipWay.Enabled = false;
            this.mnuCrType.Name = "mnuCrType";
            this.mnuCrType.Text = "نحوه ارتباط با مشتری";
            this.mnuCrType.Enabled = false;
            this.mnuCustomerGroup.Name = "mnuCustomerGroup";
            this.mnuCustomerGroup.Text = "تعریف گروه مشتریان";
            this.mnuCustomerGroup.Enabled = false;
            this.mnuStuffGroup.Name = "mnuStuffGroup";
            this.mnuStuffGroup.Text = "تعریف گروه کالا";
            this.mnuStuffGroup.Enabled = false;
            this.mnuStuff.Name = "mnuStuff";
            this.mnuStuff.Text = "تعریف کالا";
            this.mnuStuff.Enabled = false;
            this.mnuOperation.DropDownItems.AddRange(new ToolStripItem[] { this.mnuReminder, this.mnuReserve, this.mnuOrder, this.mnuCr, this.mnuCustomer });
            this.mnuOperation.Name = "mnuOperation";
            this.mnuOperation.Text = "عملیات";
            this.mnuReminder.Name = "mnuReminder";
            this.mnuReminder.Text = "یادآوری ها";
            this.mnuReminder.Enabled = false;
            this.mnuReserve.Name = "mnuReserve";
            this.mnuReserve.Text = "رزرو سفارش";
            this.mnuReserve.Enabled = false;
            this.mnuOrder.Name = "mnuOrder";
            this.mnuOrder.Text = "سفارش";
            this.mnuOrder.Enabled = false;
            this.mnuCr.Name = "mnuCr";
            this.mnuCr.Text = "ارتباط با مشتریان";
            this.mnuCr.Enabled = false;
            this.mnuCustomer.Name = "mnuCustomer";
            this.mnuCustomer.Text = "مشتریان";
            this.mnuCustomer.Enabled = false;
            this.pnlStatus.BackColor = SystemColors.ControlLight;
            this.pnlStatus.Controls.AddRange(new Control[] { this.label1, this.lblActiveUser, this.label2, this.lblActiveUsername, this.label3, this.lblSystemDate, this.lilReminder, this.btnChangeDate, this.btnChangePassword });
            this.pnlStatus.Dock = DockStyle.Bottom;
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Size = new Size(800, 30);
            foreach (Label Caption in new Label[] { this.label1, this.lblActiveUser, this.label2, this.lblActiveUsername, this.label3, this.lblSystemDate, this.lilReminder })
            {
                Caption.AutoSize = true;
                Caption.Margin = new Padding(3, 8, 3, 0);
            }
            this.label1.Text = "کاربر فعال :";
            this.lblActiveUser.Name = "lblActiveUser";
            this.label2.Text = "کلمه کاربری :";
            this.lblActiveUsername.Name = "lblActiveUsername";
            this.label3.Text = "تاریخ سیستم :";
            this.lblSystemDate.Name = "lblSystemDate";
            this.lilReminder.Name = "lilReminder";
            this.btnChangeDate.AutoSize = true;
            this.btnChangeDate.Enabled = false;
            this.btnChangeDate.Name = "btnChangeDate";
            this.btnChangeDate.Text = "تغییر تاریخ";
            this.btnChangeDate.UseVisualStyleBackColor = true;
            this.btnChangePassword.AutoSize = true;
            this.btnChangePassword.Enabled = false;
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Text = "تغییر رمز عبور";
            this.btnChangePassword.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 560);
            this.Controls.Add(this.pnlStatus);
            this.Controls.Add(this.mnuMain);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mnuMain;
            this.Name = "frmParent";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "  سیستم مدیریت ارتباط با مشتریان";
            this.WindowState = FormWindowState.Maximized;
            this.mnuLogin.Click += new EventHandler(this.mnuLogin_Click);
            this.mnuLogout.Click += new EventHandler(this.mnuLogout_Click);
            this.mnuUser.Click += new EventHandler(this.mnuUser_Click);
            this.mnuSetting.Click += new EventHandler(this.mnuSetting_Click);
            this.mnuBackup.Click += new EventHandler(this.mnuBackup_Click);
            this.mnuRestore.Click += new EventHandler(this.mnuRestore_Click);
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            foreach (ToolStripMenuItem Item in new ToolStripMenuItem[] { this.mnuCityState, this.mnuRelationshipWay, this.mnuCrType, this.mnuCustomerGroup, this.mnuStuffGroup, this.mnuStuff, this.mnuReserve, this.mnuOrder, this.mnuCr, this.mnuCustomer })
            {
                Item.Click += new EventHandler(this.mnuReport_Click);
            }
            this.mnuReminder.Click += new EventHandler(this.mnuReminder_Click);
            this.lilReminder.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mnuReminder_Click);
            this.btnChangeDate.Click += new EventHandler(this.btnChangeDate_Click);
            this.btnChangePassword.Click += new EventHandler(this.btnChangePassword_Click);
            this.Load += new EventHandler(this.frmParent_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmParent_Load(object sender, EventArgs e)
        {
            // The connection check runs before the sign-in window is created.
            new Public().CheckConnectionToDataBase();
            this.ShowLogin();
        }

        private void ShowLogin()
        {
            frmLogin Login = new frmLogin();
            Login.MdiParent = this;
            Login.Show();
            // Set after Show, and nothing in this class sets it back to false; sign-out reopens
            // the window through ShowLogin directly.
            StaticVariable.FormLogin_Shown = true;
        }

        private void ShowChild(Form Child)
        {
            // MdiParent must be set before Show so the child opens inside this window instead of
            // as a separate top-level window.
            Child.MdiParent = this;
            Child.Show();
        }

        private void mnuLogin_Click(object sender, EventArgs e)
        {
            if (!StaticVariable.FormLogin_Shown)
            {
                this.ShowLogin();
            }
        }

        /// <summary>
        /// Locks the menus and buttons as before sign-in, forgets the user, closes the open
        /// windows and asks for a sign-in again.
        /// </summary>
        private void mnuLogout_Click(object sender, EventArgs e)
        {
            // Covers only the drop-down items of the three top-level menus; the top-level items
            // stay enabled, and inside them only sign-in and exit remain usable.
            foreach (ToolStripMenuItem Menu in this.mnuMain.Items)
            {
                foreach (ToolStripItem Item in Menu.DropDownItems)
                {
                    Item.Enabled = Item == this.mnuLogin || Item == this.mnuExit;
                }
            }
            this.btnChangeDate.Enabled = false;
            this.btnChangePassword.Enabled = false;
            this.lblActiveUser.Text = string.Empty;
            this.lblActiveUsername.Text = string.Empty;
            this.lblSystemDate.Text = string.Empty;
            this.lilReminder.Text = string.Empty;
            // With the id cleared, mnuReminder_Click falls back to the ordinary Reminder mode
            // until the next sign-in.
            StaticVariable.Id = string.Empty;
            StaticVariable.Name = string.Empty;
            StaticVariable.Username = string.Empty;
            StaticVariable.Password = string.Empty;
            // MdiChildren returns an array, so closing children inside the loop does not disturb
            // it; an open sign-in window is closed too before a new one is shown.
            foreach (Form Child in this.MdiChildren)
            {
                Child.Close();
            }
            this.ShowLogin();
        }

        private void mnuUser_Click(object sender, EventArgs e)
        {
            this.ShowChild(new frmUserList());
        }

        private void mnuSetting_Click(object sender, EventArgs e)
        {
            new frmConnection().ShowDialog();
        }

        private void mnuBackup_Click(object sender, EventArgs e)
        {
            SaveFileDialog Dialog = new SaveFileDialog();
            // Only a suggested name; the user may choose any path, and cancelling skips the
            // backup.
            Dialog.FileName = "DbCrm1.bak";
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                new Public().BackupDatabase(Dialog.FileName);
            }
        }

        private void mnuRestore_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dialog = new OpenFileDialog();
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                new Public().RestoreDatabase(Dialog.FileName);
            }
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The definition and operation items open the list report of their own name.
        /// </summary>
        private void mnuReport_Click(object sender, EventArgs e)
        {
            frmPrintReport Report = new frmPrintReport();
            // Drops the three-letter prefix: mnuCityState gives the mode CityState and mnuCr gives
            // Cr.
            Report.Mode = ((ToolStripMenuItem)sender).Name.Substring(3);
            this.ShowChild(Report);
        }

        /// <summary>
        /// The initial user sees every user's reminders with their creator.
        /// </summary>
        private void mnuReminder_Click(object sender, EventArgs e)
        {
            frmPrintReport Report = new frmPrintReport();
            // Compares the id as a string, so only a StaticVariable.Id of exactly "1" gets
            // ReminderForAdmin; the status-bar link uses this handler too.
            Report.Mode = StaticVariable.Id == "1" ? "ReminderForAdmin" : "Reminder";
            this.ShowChild(Report);
        }

        private void btnChangeDate_Click(object sender, EventArgs e)
        {
            frmChangeDate ChangeDate = new frmChangeDate();
            if (ChangeDate.ShowDialog() == DialogResult.OK)
            {
                // The label is refreshed only when the dialog returns OK, from the date it leaves
                // in StaticVariable.SystemDate.
                this.lblSystemDate.Text = StaticVariable.SystemDate;
            }
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            new frmChangePassword().ShowDialog();
        }
    }
}
