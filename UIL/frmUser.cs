/*
 * Shows a dialog for creating, editing or viewing one user record and saving it through UserCRUD.
 * The caller sets Mode to "New", "Edit" or "Show" and then calls IdentifyMode, which loads the
 * record with ReadUser when needed and opens the form modally. btnEnter_Click validates the input,
 * builds a User and inserts or updates it, closing the form on success. Access rights are the
 * checked states of mnuMain's drop-down items; they are stored as two space-separated strings, the
 * Names of the checked items and one count per top-level menu. The key and menu handlers read Mode
 * on each event to lock the form in Show.
 */
namespace BriveRio.UIL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveRio.BLL;
    using BriveRio.BLL.Entity;

    public class frmUser : Form
    {
        /// <summary>
        /// Owns erpUser, which is created with this container, so disposing the form also disposes
        /// it.
        /// </summary>
        private IContainer components = null;
        private GroupBox grbInfo;
        private RadioButton rdoInActive;
        private RadioButton rdoActive;
        private TextBox txtComment;
        private TextBox txtPassword;
        private Label label5;
        private Label label4;
        private Label label3;
        private TextBox txtName;
        private Label label1;
        private Label lblId;
        private TextBox txtUsername;
        private Label label2;
        private GroupBox groupBox1;
        private Button btnExit;
        private Button btnEnter;
        private ErrorProvider erpUser;
        /// <summary>
        /// True while txtPassword is masked; btnShowPassword_Click flips it together with the mask
        /// and the button text.
        /// </summary>
        private bool ShowPasswordFlag = true;
        private Label lblConfirmNewPassword;
        private TextBox txtConfirmNewPassword;
        private TextBox txtPass;
        private Label lblPassword;
        /// <summary>
        /// Empty until the caller assigns Mode; IdentifyMode opens nothing unless the value is
        /// exactly "New", "Edit" or "Show".
        /// </summary>
        private string _Mode = string.Empty;
        // The encoded password read for Edit, saved again when no new password is given; it is
        // never decoded onto the screen.
        private string StoredPassword = string.Empty;
        private RadioButton rdoNoSelect;
        private RadioButton rdoSelectAll;
        private Button btnShowPassword;
        /// <summary>
        /// The drop-down items of its three top-level menus act as the user's permission
        /// checkboxes, and their order and Name values define the stored MenuItem and MenuItemCount
        /// strings.
        /// </summary>
        public MenuStrip mnuMain;
        private ToolStripMenuItem mnuSystem;
        private ToolStripMenuItem mnuLogin;
        private ToolStripMenuItem mnuLogout;
        private ToolStripMenuItem mnuUser;
        private ToolStripMenuItem mnuBackup;
        private ToolStripMenuItem mnuRestore;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuBaseInformation;
        private ToolStripMenuItem mnuCityState;
        private ToolStripMenuItem mnuRelationshipWay;
        private ToolStripMenuItem mnuCustomerGroup;
        private ToolStripMenuItem mnuStuffGroup;
        private ToolStripMenuItem mnuStuff;
        private ToolStripMenuItem mnuOperation;
        private ToolStripMenuItem mnuReminder;
        private ToolStripMenuItem mnuReserve;
        private ToolStripMenuItem mnuOrder;
        private ToolStripMenuItem mnuCustomer;
        private ToolStripMenuItem mnuCr;
        private ToolStripMenuItem mnuSetting;
        private ToolStripMenuItem mnuCrType;

        public frmUser()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be set before IdentifyMode; the key and menu handlers take its current value on
        /// every event.
        /// </summary>
        public string Mode
        {
            get
            {
                return this._Mode;
            }

            set
            {
                this._Mode = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides laying out the form, this wires every event handler below. It also starts
        /// mnuLogin, mnuLogout and mnuExit checked and disabled, and rdoNoSelect checks them again
        /// right after clearing everything.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUser));
            this.grbInfo = new GroupBox();
            this.btnShowPassword = new Button();
            this.lblConfirmNewPassword = new Label();
            this.txtConfirmNewPassword = new TextBox();
            this.txtPass = new TextBox();
            this.lblPassword = new Label();
            this.rdoInActive = new RadioButton();
            this.rdoActive = new RadioButton();
            this.txtComment = new TextBox();
            this.txtPassword = new TextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtName = new TextBox();
            this.label1 = new Label();
            this.lblId = new Label();
            this.txtUsername = new TextBox();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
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
            this.mnuCustomerGroup = new ToolStripMenuItem();
            this.mnuStuffGroup = new ToolStripMenuItem();
            this.mnuStuff = new ToolStripMenuItem();
            this.mnuOperation = new ToolStripMenuItem();
            this.mnuReminder = new ToolStripMenuItem();
            this.mnuReserve = new ToolStripMenuItem();
            this.mnuOrder = new ToolStripMenuItem();
            this.mnuCr = new ToolStripMenuItem();
            this.mnuCustomer = new ToolStripMenuItem();
            this.rdoNoSelect = new RadioButton();
            this.rdoSelectAll = new RadioButton();
            this.btnExit = new Button();
            this.btnEnter = new Button();
            this.erpUser = new ErrorProvider(this.components);
            this.mnuCrType = new ToolStripMenuItem();
            this.grbInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.mnuMain.SuspendLayout();
            ((ISupportInitialize)this.erpUser).BeginInit();
            this.SuspendLayout();

            // grbInfo
            this.grbInfo.Controls.Add(this.btnShowPassword);
            this.grbInfo.Controls.Add(this.lblConfirmNewPassword);
            this.grbInfo.Controls.Add(this.txtConfirmNewPassword);
            this.grbInfo.Controls.Add(this.txtPass);
            this.grbInfo.Controls.Add(this.lblPassword);
            this.grbInfo.Controls.Add(this.rdoInActive);
            this.grbInfo.Controls.Add(this.rdoActive);
            this.grbInfo.Controls.Add(this.txtComment);
            this.grbInfo.Controls.Add(this.txtPassword);
            this.grbInfo.Controls.Add(this.label5);
            this.grbInfo.Controls.Add(this.label4);
            this.grbInfo.Controls.Add(this.label3);
            this.grbInfo.Controls.Add(this.txtName);
            this.grbInfo.Controls.Add(this.label1);
            this.grbInfo.Controls.Add(this.lblId);
            this.grbInfo.Controls.Add(this.txtUsername);
            this.grbInfo.Controls.Add(this.label2);
            this.grbInfo.Location = new Point(12, 12);
            this.grbInfo.Name = "grbInfo";
            this.grbInfo.Size = new Size(523, 208);
            this.grbInfo.TabIndex = 0;
            this.grbInfo.TabStop = false;
            this.grbInfo.Text = "مشخصات";

            // btnShowPassword
            this.btnShowPassword.ImageAlign = ContentAlignment.TopCenter;
            this.btnShowPassword.Location = new Point(106, 74);
            this.btnShowPassword.Name = "btnShowPassword";
            this.btnShowPassword.Size = new Size(87, 21);
            this.btnShowPassword.TabIndex = 4;
            this.btnShowPassword.Text = "نمایش رمز عبور";
            this.btnShowPassword.UseVisualStyleBackColor = true;
            this.btnShowPassword.Click += new EventHandler(this.btnShowPassword_Click);

            // lblConfirmNewPassword
            this.lblConfirmNewPassword.AutoSize = true;
            this.lblConfirmNewPassword.Location = new Point(419, 131);
            this.lblConfirmNewPassword.Name = "lblConfirmNewPassword";
            this.lblConfirmNewPassword.Size = new Size(101, 13);
            this.lblConfirmNewPassword.TabIndex = 23;
            this.lblConfirmNewPassword.Text = "تکرار رمز عبور جدید :";

            // txtConfirmNewPassword
            this.txtConfirmNewPassword.Location = new Point(213, 128);
            this.txtConfirmNewPassword.MaxLength = 50;
            this.txtConfirmNewPassword.Name = "txtConfirmNewPassword";
            this.txtConfirmNewPassword.PasswordChar = '*';
            this.txtConfirmNewPassword.Size = new Size(200, 21);
            this.txtConfirmNewPassword.TabIndex = 6;
            this.txtConfirmNewPassword.KeyDown += new KeyEventHandler(this.txtConfirmNewPassword_KeyDown);

            // txtPass
            this.txtPass.Location = new Point(213, 101);
            this.txtPass.MaxLength = 50;
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new Size(200, 21);
            this.txtPass.TabIndex = 5;
            this.txtPass.KeyDown += new KeyEventHandler(this.txtPass_KeyDown);

            // lblPassword
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(419, 104);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(76, 13);
            this.lblPassword.TabIndex = 20;
            this.lblPassword.Text = "تکرار رمز عبور :";

            // rdoInActive
            this.rdoInActive.AutoSize = true;
            this.rdoInActive.Location = new Point(294, 155);
            this.rdoInActive.Name = "rdoInActive";
            this.rdoInActive.Size = new Size(65, 17);
            this.rdoInActive.TabIndex = 8;
            this.rdoInActive.Text = "غیر فعال";
            this.rdoInActive.UseVisualStyleBackColor = true;

            // rdoActive
            this.rdoActive.AutoSize = true;
            this.rdoActive.Checked = true;
            this.rdoActive.Location = new Point(366, 155);
            this.rdoActive.Name = "rdoActive";
            this.rdoActive.Size = new Size(46, 17);
            this.rdoActive.TabIndex = 7;
            this.rdoActive.TabStop = true;
            this.rdoActive.Text = "فعال";
            this.rdoActive.UseVisualStyleBackColor = true;

            // txtComment
            this.txtComment.Location = new Point(23, 178);
            this.txtComment.MaxLength = 300;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new Size(390, 21);
            this.txtComment.TabIndex = 9;
            this.txtComment.KeyDown += new KeyEventHandler(this.txtComment_KeyDown);

            // txtPassword
            this.txtPassword.Location = new Point(213, 74);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(200, 21);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.KeyDown += new KeyEventHandler(this.txtPassword_KeyDown);

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(419, 181);
            this.label5.Name = "label5";
            this.label5.Size = new Size(54, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "توضیحات :";

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(419, 157);
            this.label4.Name = "label4";
            this.label4.Size = new Size(71, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "وضعیت کاربر :";

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(418, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(52, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "رمز عبور :";

            // txtName
            this.txtName.Location = new Point(213, 20);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 21);
            this.txtName.TabIndex = 1;
            this.txtName.KeyDown += new KeyEventHandler(this.txtName_KeyDown);

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(418, 50);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "کلمه کاربری :";

            // lblId
            this.lblId.AutoSize = true;
            this.lblId.Location = new Point(46, 25);
            this.lblId.Name = "lblId";
            this.lblId.Size = new Size(27, 13);
            this.lblId.TabIndex = 8;
            this.lblId.Text = "lblId";
            this.lblId.Visible = false;

            // txtUsername
            this.txtUsername.Location = new Point(212, 47);
            this.txtUsername.MaxLength = 50;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(200, 21);
            this.txtUsername.TabIndex = 2;
            this.txtUsername.KeyDown += new KeyEventHandler(this.txtUsername_KeyDown);

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(418, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "نام و نام خانوادگی :";

            // groupBox1
            this.groupBox1.Controls.Add(this.mnuMain);
            this.groupBox1.Controls.Add(this.rdoNoSelect);
            this.groupBox1.Controls.Add(this.rdoSelectAll);
            this.groupBox1.Location = new Point(12, 226);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(523, 108);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "سطح دسترسی";

            // mnuMain
            this.mnuMain.Items.AddRange(new ToolStripItem[]
            {
                this.mnuSystem,
                this.mnuBaseInformation,
                this.mnuOperation
            });
            this.mnuMain.Location = new Point(3, 17);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new Size(517, 24);
            this.mnuMain.TabIndex = 10;
            this.mnuMain.Text = "menuStrip1";

            // mnuSystem
            this.mnuSystem.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.mnuLogin,
                this.mnuLogout,
                this.mnuUser,
                this.mnuSetting,
                this.mnuBackup,
                this.mnuRestore,
                this.mnuExit
            });
            this.mnuSystem.Name = "mnuSystem";
            this.mnuSystem.Size = new Size(58, 20);
            this.mnuSystem.Text = "سیستم";
            this.mnuSystem.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.mnuSystem_DropDownItemClicked);

            // mnuLogin
            this.mnuLogin.Checked = true;
            this.mnuLogin.CheckState = CheckState.Checked;
            this.mnuLogin.Enabled = false;
            this.mnuLogin.Name = "mnuLogin";
            this.mnuLogin.Size = new Size(216, 22);
            this.mnuLogin.Text = "ورود کاربر";

            // mnuLogout
            this.mnuLogout.Checked = true;
            this.mnuLogout.CheckState = CheckState.Checked;
            this.mnuLogout.Enabled = false;
            this.mnuLogout.Name = "mnuLogout";
            this.mnuLogout.Size = new Size(216, 22);
            this.mnuLogout.Text = "خروج کاربر";

            // mnuUser
            this.mnuUser.Name = "mnuUser";
            this.mnuUser.Size = new Size(216, 22);
            this.mnuUser.Text = "کاربران سیستم";

            // mnuSetting
            this.mnuSetting.Name = "mnuSetting";
            this.mnuSetting.Size = new Size(216, 22);
            this.mnuSetting.Text = "تنظیمات سیستم";

            // mnuBackup
            this.mnuBackup.Name = "mnuBackup";
            this.mnuBackup.Size = new Size(216, 22);
            this.mnuBackup.Text = "پشتیبان گیری از بانک اطلاعاتی";

            // mnuRestore
            this.mnuRestore.Name = "mnuRestore";
            this.mnuRestore.Size = new Size(216, 22);
            this.mnuRestore.Text = "بازیابی بانک اطلاعاتی";

            // mnuExit
            this.mnuExit.Checked = true;
            this.mnuExit.CheckState = CheckState.Checked;
            this.mnuExit.Enabled = false;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new Size(216, 22);
            this.mnuExit.Text = "خروج";

            // mnuBaseInformation
            this.mnuBaseInformation.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.mnuCityState,
                this.mnuRelationshipWay,
                this.mnuCrType,
                this.mnuCustomerGroup,
                this.mnuStuffGroup,
                this.mnuStuff
            });
            this.mnuBaseInformation.Name = "mnuBaseInformation";
            this.mnuBaseInformation.Size = new Size(66, 20);
            this.mnuBaseInformation.Text = "تعاریف پایه";
            this.mnuBaseInformation.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.mnuBaseInformation_DropDownItemClicked);

            // mnuCityState
            this.mnuCityState.Name = "mnuCityState";
            this.mnuCityState.Size = new Size(214, 22);
            this.mnuCityState.Text = "تعریف مناطق شهری";

            // mnuRelationshipWay
            this.mnuRelationshipWay.Name = "mnuRelationshipWay";
            this.mnuRelationshipWay.Size = new Size(214, 22);
            this.mnuRelationshipWay.Text = "تعریف نحوه آشنایی با مشتریان";

            // mnuCustomerGroup
            this.mnuCustomerGroup.Name = "mnuCustomerGroup";
            this.mnuCustomerGroup.Size = new Size(214, 22);
            this.mnuCustomerGroup.Text = "تعریف گروه مشتریان";

            // mnuStuffGroup
            this.mnuStuffGroup.Name = "mnuStuffGroup";
            this.mnuStuffGroup.Size = new Size(214, 22);
            this.mnuStuffGroup.Text = "تعریف گروه کالا";

            // mnuStuff
            this.mnuStuff.Name = "mnuStuff";
            this.mnuStuff.Size = new Size(214, 22);
            this.mnuStuff.Text = "تعریف کالا";

            // mnuOperation
            this.mnuOperation.DropDownItems.AddRange(new ToolStripItem[]
            {
                this.mnuReminder,
                this.mnuReserve,
                this.mnuOrder,
                this.mnuCr,
                this.mnuCustomer
            });
            this.mnuOperation.Name = "mnuOperation";
            this.mnuOperation.Size = new Size(53, 20);
            this.mnuOperation.Text = "عملیات";
            this.mnuOperation.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.mnuOperation_DropDownItemClicked);

            // mnuReminder
            this.mnuReminder.Name = "mnuReminder";
            this.mnuReminder.Size = new Size(152, 22);
            this.mnuReminder.Text = "یادآوری ها";

            // mnuReserve
            this.mnuReserve.Name = "mnuReserve";
            this.mnuReserve.Size = new Size(152, 22);
            this.mnuReserve.Text = "رزرو سفارش";

            // mnuOrder
            this.mnuOrder.Name = "mnuOrder";
            this.mnuOrder.Size = new Size(152, 22);
            this.mnuOrder.Text = "سفارش";

            // mnuCr
            this.mnuCr.Name = "mnuCr";
            this.mnuCr.Size = new Size(152, 22);
            this.mnuCr.Text = "ارتباط با مشتریان";

            // mnuCustomer
            this.mnuCustomer.Name = "mnuCustomer";
            this.mnuCustomer.Size = new Size(152, 22);
            this.mnuCustomer.Text = "مشتریان";

            // rdoNoSelect
            this.rdoNoSelect.AutoSize = true;
            this.rdoNoSelect.Location = new Point(438, 80);
            this.rdoNoSelect.Name = "rdoNoSelect";
            this.rdoNoSelect.Size = new Size(69, 17);
            this.rdoNoSelect.TabIndex = 12;
            this.rdoNoSelect.TabStop = true;
            this.rdoNoSelect.Text = "هیچ کدام";
            this.rdoNoSelect.UseVisualStyleBackColor = true;
            this.rdoNoSelect.CheckedChanged += new EventHandler(this.rdoNoSelect_CheckedChanged);

            // rdoSelectAll
            this.rdoSelectAll.AutoSize = true;
            this.rdoSelectAll.Location = new Point(461, 57);
            this.rdoSelectAll.Name = "rdoSelectAll";
            this.rdoSelectAll.Size = new Size(46, 17);
            this.rdoSelectAll.TabIndex = 11;
            this.rdoSelectAll.TabStop = true;
            this.rdoSelectAll.Text = "همه";
            this.rdoSelectAll.UseVisualStyleBackColor = true;
            this.rdoSelectAll.CheckedChanged += new EventHandler(this.rdoSelectAll_CheckedChanged);

            // btnExit
            this.btnExit.Image = (Image)resources.GetObject("btnExit.Image");
            this.btnExit.ImageAlign = ContentAlignment.MiddleRight;
            this.btnExit.Location = new Point(12, 340);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(75, 24);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            // btnEnter
            this.btnEnter.Image = (Image)resources.GetObject("btnEnter.Image");
            this.btnEnter.ImageAlign = ContentAlignment.MiddleRight;
            this.btnEnter.Location = new Point(93, 340);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(75, 24);
            this.btnEnter.TabIndex = 13;
            this.btnEnter.Text = "تایید";
            this.btnEnter.TextAlign = ContentAlignment.MiddleLeft;
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);

            // erpUser
            this.erpUser.ContainerControl = this;
            this.erpUser.Icon = (Icon)resources.GetObject("erpUser.Icon");

            // mnuCrType
            this.mnuCrType.Name = "mnuCrType";
            this.mnuCrType.Size = new Size(214, 22);
            this.mnuCrType.Text = "نحوه ارتباط با مشتری";

            // frmUser
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(548, 368);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grbInfo);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "frmUser";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.grbInfo.ResumeLayout(false);
            this.grbInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            ((ISupportInitialize)this.erpUser).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Id is used only by Edit and Show, which load it with ReadUser; a null result shows a
        /// database error instead of the dialog. Each successful branch ends in ShowDialog, so this
        /// call blocks until the user closes the form.
        /// </summary>
        public void IdentifyMode(string Id)
        {
            UserCRUD Data = new UserCRUD();
            User Info = new User();
            string[] MenuItems;
            string[] MenuItemCounts;
            int i;
            int x;
            int y;
            frmMessage msg;
            this.btnShowPassword.Visible = false;
            switch (this.Mode)
            {
                case "New":

                    // In New, txtPass serves as the repeat of txtPassword, so the confirmation box
                    // used by Edit is switched off.
                    this.lblConfirmNewPassword.Enabled = false;
                    this.txtConfirmNewPassword.Enabled = false;
                    this.Text = "  تعریف کاربران جدید";
                    this.ShowDialog();

                    break;

                case "Edit":
                    // In Edit, txtPassword stays empty and is locked by its KeyDown handler, so
                    // the box beside this label takes a new password instead, with
                    // txtConfirmNewPassword as its repeat.
                    this.lblPassword.Text = "رمز عبور جدید :";

                    Info = Data.ReadUser(Id);
                    if (Info != null)
                    {
                        // MenuItemCounts gives how many names each top-level menu owns, in menu
                        // order, and i walks MenuItems across all of them. For "mnuLogin mnuLogout
                        // mnuExit mnuOrder" with counts "3 0 1", System takes the first three
                        // names, Base Information takes none and Operation takes mnuOrder.
                        MenuItems = Info.MenuItem.Split(' ');
                        MenuItemCounts = Info.MenuItemCount.Split(' ');
                        i = 0;

                        // The hidden lblId carries the record's Id to btnEnter_Click, which copies
                        // it into Info.Id for UpdateUser.
                        this.lblId.Text = Info.Id;
                        this.txtName.Text = Info.Name;
                        this.txtUsername.Text = Info.Username;
                        // Kept encoded so that Edit can save it unchanged when no new password is
                        // typed.
                        this.StoredPassword = Info.Password;
                        // Status "1" is active; any other value is shown as inactive.
                        if ((Info.UserStatusId == "1"))
                        {
                            this.rdoActive.Checked = true;
                        }
                        else
                        {
                            this.rdoInActive.Checked = true;
                        }

                        this.txtComment.Text = Info.Comment;

                        // Needs a numeric count for every top-level menu, and each name must exist
                        // among that menu's drop-down items. A missing or non-numeric count, or an
                        // unknown name, makes this loop throw. Items are only ever checked here,
                        // never cleared.
                        for (x = 0; x < this.mnuMain.Items.Count; x++)
                        {
                            for (y = 0; y < int.Parse(MenuItemCounts[x]); y++)
                            {
                                ((ToolStripMenuItem)((ToolStripMenuItem)this.mnuMain.Items[x]).DropDownItems[MenuItems[i]]).CheckState = CheckState.Checked;
                                i++;
                            }
                        }

                        this.Text = "  ویرایش کاربران";
                        this.ShowDialog();
                    }
                    else
                    {
                        msg = new frmMessage();
                        msg.ErrorOnDatabase();
                    }

                    break;

                case "Show":

                    // Loads the same fields as Edit except StoredPassword, because btnEnter is
                    // disabled below and Show never saves.
                    Info = Data.ReadUser(Id);
                    if (Info != null)
                    {
                        MenuItems = Info.MenuItem.Split(' ');
                        MenuItemCounts = Info.MenuItemCount.Split(' ');
                        i = 0;

                        this.lblId.Text = Info.Id;
                        this.txtName.Text = Info.Name;
                        this.txtUsername.Text = Info.Username;
                        // Disabling the radio that is not checked keeps the status visible while
                        // preventing it from being switched.
                        if (Info.UserStatusId == "1")
                        {
                            this.rdoActive.Checked = true;
                            this.rdoInActive.Enabled = false;
                        }
                        else
                        {
                            this.rdoInActive.Checked = true;
                            this.rdoActive.Enabled = false;
                        }

                        this.txtComment.Text = Info.Comment;

                        for (x = 0; x < this.mnuMain.Items.Count; x++)
                        {
                            for (y = 0; y < int.Parse(MenuItemCounts[x]); y++)
                            {
                                ((ToolStripMenuItem)((ToolStripMenuItem)this.mnuMain.Items[x]).DropDownItems[MenuItems[i]]).CheckState = CheckState.Checked;
                                i++;
                            }
                        }

                        // txtName, txtUsername and txtComment stay enabled, but their KeyDown
                        // handlers suppress editing instead, and the menu handlers ignore clicks
                        // while in Show.
                        this.rdoSelectAll.Enabled = false;
                        this.rdoNoSelect.Enabled = false;
                        this.txtPass.Enabled = false;
                        this.txtConfirmNewPassword.Enabled = false;
                        this.btnEnter.Enabled = false;
                        this.ActiveControl = btnExit;
                        this.Text = "  نمایش جزئیات کاربران";
                        this.ShowDialog();
                    }
                    else
                    {
                        msg = new frmMessage();
                        msg.ErrorOnDatabase();
                    }

                    break;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Validation runs in two stages. The checks shared by both modes collect failures in
        /// Error, and nothing is saved if any failed. The mode-specific password checks in the
        /// switch return early with their error marker set. The form closes only after a write that
        /// returned neither 0 nor -1.
        /// </summary>
        private void btnEnter_Click(object sender, EventArgs e)
        {
            UserCRUD Data = new UserCRUD();
            User Info = new User();
            Utility u = new Utility();
            frmMessage FrmMessage = new frmMessage();
            int RowsAffected;
            bool Error = false;

            // Clears the markers from the previous attempt so that only the current failures show.
            this.erpUser.Clear();

            if (this.txtName.Text.Trim() == "")
            {
                this.erpUser.SetIconAlignment(this.txtName, ErrorIconAlignment.MiddleLeft);
                this.erpUser.SetError(this.txtName, Properties.Resources.ErrEmptyUsername);
                Error = true;
            }

            if (this.txtUsername.Text.Trim() == "")
            {
                this.erpUser.SetIconAlignment(this.txtUsername, ErrorIconAlignment.MiddleLeft);
                this.erpUser.SetError(this.txtUsername, Properties.Resources.ErrEmptyUser);
                Error = true;
            }

            // In New this compares the typed password with the username. In Edit it encodes the
            // username and compares the result with StoredPassword, so Edit is blocked while the
            // stored password equals the username.
            if (this.Mode == "New" ? this.txtPassword.Text.Trim() == this.txtUsername.Text.Trim() : u.Encode(this.txtUsername.Text.Trim()) == this.StoredPassword)
            {
                this.erpUser.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleLeft);
                this.erpUser.SetError(this.txtPassword, Properties.Resources.ErrEqualUserPass);
                Error = true;
            }

            // Length is counted on the untrimmed text. The empty check below sets the same
            // control's error afterwards, and SetError replaces the earlier text, so an empty
            // password shows ErrEmptyPassword rather than the length or equality message.
            if (this.Mode == "New" && this.txtPassword.Text.Length < 6)
            {
                this.erpUser.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleLeft);
                this.erpUser.SetError(this.txtPassword, Properties.Resources.ErrPasswordLength);
                Error = true;
            }

            if (this.Mode == "New" && this.txtPassword.Text.Trim() == "")
            {
                this.erpUser.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleLeft);
                this.erpUser.SetError(this.txtPassword, Properties.Resources.ErrEmptyPassword);
                Error = true;
            }

            if (Error)
            {
            }
            else
            {
                // Each top-level menu adds the Names of its checked drop-down items to MenuItems
                // and one count to MenuItemsCount. Both strings get a leading space that Trim
                // removes below, and IdentifyMode reads them back in the same order.
                string MenuItems = string.Empty;
                string MenuItemsCount = string.Empty;
                int i = 0;
                for (i = 0; i < this.mnuMain.Items.Count; i++)
                {
                    int s = 0;
                    for (int j = 0; j < ((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems.Count; j++)
                    {
                        if (((ToolStripMenuItem)((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems[j]).Checked)
                        {
                            MenuItems = MenuItems + " " + ((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems[j].Name;
                            s++;
                        }
                    }

                    // A menu with nothing checked still adds "0", which keeps one count per
                    // top-level menu; for example " 3 0 1" is trimmed to "3 0 1".
                    MenuItemsCount = MenuItemsCount + " " + s;
                }

                Info.Id = this.lblId.Text;
                Info.Name = u.ChangeChar(this.txtName.Text.Trim());
                Info.Username = u.ChangeChar(this.txtUsername.Text.Trim());
                // Edit starts from the stored encoded password; the Edit branch below overwrites
                // it only when a valid new password is entered.
                Info.Password = this.Mode == "New" ? u.Encode(this.txtPassword.Text.Trim()) : this.StoredPassword;
                if (this.rdoActive.Checked)
                {
                    Info.UserStatusId = "1";
                }
                else
                {
                    Info.UserStatusId = "2";
                }

                Info.Comment = this.txtComment.Text.Trim();
                Info.MenuItem = MenuItems.Trim();
                Info.MenuItemCount = MenuItemsCount.Trim();

                switch (this.Mode)
                {
                    case "New":
                        // Checked only after the shared validation has passed. On a mismatch the
                        // error marker is set and the form stays open without saving.
                        if (this.txtPassword.Text.Trim() != this.txtPass.Text.Trim())
                        {
                            this.erpUser.SetIconAlignment(this.txtPassword, ErrorIconAlignment.MiddleLeft);
                            this.erpUser.SetError(this.txtPassword, Properties.Resources.ErrNotEqualPassword);
                            return;
                        }

                        // A result of 0 is treated as failure and -1 as a repeated username; any
                        // other value counts as success and falls through to Close.
                        RowsAffected = Data.InsertUser(Info);
                        if (RowsAffected == 0)
                        {
                            FrmMessage.RegUnSuccess();
                            return;
                        }
                        else
                            if (RowsAffected == -1)
                        {
                            FrmMessage.RepeatingUsername();
                            return;
                        }

                        break;

                    case "Edit":

                        bool Er;
                        Er = false;
                        // An empty txtPass keeps the old password. Otherwise all three checks run,
                        // so every failing rule is marked before returning.
                        if (this.txtPass.Text.Trim() != "")
                        {
                            if (this.txtPass.Text.Length < 6)
                            {
                                this.erpUser.SetIconAlignment(this.txtPass, ErrorIconAlignment.MiddleLeft);
                                this.erpUser.SetError(this.txtPass, Properties.Resources.ErrPasswordLength);
                                Er = true;
                            }

                            // All three checks set the error on txtPass, so the last failing one
                            // is the message shown. For example, a 4-character password that also
                            // differs from its confirmation shows ErrNotEqualNewPassword.
                            if (this.txtPass.Text.Trim() != this.txtConfirmNewPassword.Text.Trim())
                            {
                                this.erpUser.SetIconAlignment(this.txtPass, ErrorIconAlignment.MiddleLeft);
                                this.erpUser.SetError(this.txtPass, Properties.Resources.ErrNotEqualNewPassword);
                                Er = true;
                            }

                            if (this.txtPass.Text.Trim() == this.txtUsername.Text.Trim())
                            {
                                this.erpUser.SetIconAlignment(this.txtPass, ErrorIconAlignment.MiddleLeft);
                                this.erpUser.SetError(this.txtPass, Properties.Resources.ErrEqualUserPass);
                                Er = true;
                            }

                            if (Er)
                            {
                                return;
                            }

                            Info.Password = u.Encode(this.txtPass.Text.Trim());
                        }

                        // Uses the same result codes as InsertUser: 0 is failure and -1 is a
                        // repeated username.
                        RowsAffected = Data.UpdateUser(Info);

                        if (RowsAffected == 0)
                        {
                            FrmMessage.RegUnSuccess();
                            return;
                        }
                        else
                            if (RowsAffected == -1)
                        {
                            FrmMessage.RepeatingUsername();
                            return;
                        }

                        break;
                }

                this.Close();
            }
        }

        /// <summary>
        /// Toggles only the mask of txtPassword; a PasswordChar of zero shows the text as typed.
        /// </summary>
        private void btnShowPassword_Click(object sender, EventArgs e)
        {
            if (this.ShowPasswordFlag)
            {
                this.txtPassword.PasswordChar = (char)0;
                this.btnShowPassword.Text = "عدم نمایش";
                this.ShowPasswordFlag = false;
            }
            else
            {
                this.txtPassword.PasswordChar = '*';
                this.btnShowPassword.Text = "نمایش رمز عبور";
                this.ShowPasswordFlag = true;
            }
        }

        /// <summary>
        /// Acts only when this radio becomes checked. The other radio's CheckedChanged also fires,
        /// with Checked false, and does nothing.
        /// </summary>
        private void rdoSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoSelectAll.Checked)
            {
                for (int i = 0; i < this.mnuMain.Items.Count; i++)
                {
                    for (int j = 0; j < ((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems.Count; j++)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems[j]).CheckState = CheckState.Checked;
                    }
                }
            }
        }

        private void rdoNoSelect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdoNoSelect.Checked)
            {
                for (int i = 0; i < this.mnuMain.Items.Count; i++)
                {
                    for (int j = 0; j < ((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems.Count; j++)
                    {
                        ((ToolStripMenuItem)((ToolStripMenuItem)this.mnuMain.Items[i]).DropDownItems[j]).CheckState = CheckState.Unchecked;
                    }
                }

                // These three are put back right after the loop, so No Select never leaves them
                // unchecked.
                this.mnuLogin.Checked = true;
                this.mnuLogout.Checked = true;
                this.mnuExit.Checked = true;
            }
        }

        /// <summary>
        /// In Show, every key except the four arrows is suppressed, so the text can be browsed but
        /// not changed. In other modes typing works normally, and the handlers below follow the
        /// same rule for their boxes.
        /// </summary>
        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Mode == "Show")
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void txtUsername_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Mode == "Show")
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// Also locked in Edit, where this box stays empty and a new password goes into txtPass
        /// instead.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Mode == "Show" || this.Mode == "Edit")
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void txtPass_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Mode == "Show")
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void txtConfirmNewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Mode == "Show")
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        private void txtComment_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.Mode == "Show")
            {
                if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                {
                    e.SuppressKeyPress = true;
                }
            }
        }

        /// <summary>
        /// The menu items do not toggle on their own click, so this flips the clicked item's check
        /// state and turns the menu into a checklist. In Show, clicks change nothing. The two
        /// handlers below do the same for their menus.
        /// </summary>
        private void mnuSystem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.Mode != "Show")
            {
                if (((ToolStripMenuItem)e.ClickedItem).Checked)
                    ((ToolStripMenuItem)e.ClickedItem).CheckState = CheckState.Unchecked;
                else
                    ((ToolStripMenuItem)e.ClickedItem).CheckState = CheckState.Checked;
            }
        }

        private void mnuBaseInformation_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.Mode != "Show")
            {
                if (((ToolStripMenuItem)e.ClickedItem).Checked)
                    ((ToolStripMenuItem)e.ClickedItem).CheckState = CheckState.Unchecked;
                else
                    ((ToolStripMenuItem)e.ClickedItem).CheckState = CheckState.Checked;
            }
        }

        private void mnuOperation_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (this.Mode != "Show")
            {
                if (((ToolStripMenuItem)e.ClickedItem).Checked)
                    ((ToolStripMenuItem)e.ClickedItem).CheckState = CheckState.Unchecked;
                else
                    ((ToolStripMenuItem)e.ClickedItem).CheckState = CheckState.Checked;
            }
        }
    }
}
