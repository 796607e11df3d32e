/*
 * Lets the user choose between running as the network server and connecting to another server, and
 * stores that choice as one '&'-separated line in a file beside the program. On load the file is
 * read back to preselect a radio button and refill both text boxes. One CheckedChanged handler,
 * shared by both radio buttons, enables the text boxes only for the client choice. Confirming
 * checks the input through the error provider before writing, so a rejected entry leaves the file
 * unchanged.
 */
namespace BriveRio.UIL
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using BriveRio.BLL;
    using BriveRio.Properties;

    /// <summary>
    /// Network settings: writes NC.dat beside the program in the form Public.ReadFile reads,
    /// "Server" for this computer or "Client&amp;server&amp;encoded sa password".
    /// </summary>
    public class frmConnection : Form
    {
        private IContainer components = null;
        private GroupBox grbInfo;
        private RadioButton rdoServer;
        private RadioButton rdoClient;
        private Label label1;
        private TextBox txtServer;
        private Label label2;
        private TextBox txtPassword;
        private Button btnEnter;
        private Button btnExit;
        private ErrorProvider errConnection;

        public frmConnection()
        {
            this.InitializeComponent();
        }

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
            this.grbInfo = new GroupBox();
            this.rdoServer = new RadioButton();
            this.rdoClient = new RadioButton();
            this.label1 = new Label();
            this.txtServer = new TextBox();
            this.label2 = new Label();
            this.txtPassword = new TextBox();
            this.btnEnter = new Button();
            this.btnExit = new Button();
            this.errConnection = new ErrorProvider(this.components);
            this.grbInfo.SuspendLayout();
            ((ISupportInitialize)this.errConnection).BeginInit();
            this.SuspendLayout();
            this.grbInfo.Controls.Add(this.rdoServer);
            this.grbInfo.Controls.Add(this.rdoClient);
            this.grbInfo.Controls.Add(this.label1);
            this.grbInfo.Controls.Add(this.txtServer);
            this.grbInfo.Controls.Add(this.label2);
            this.grbInfo.Controls.Add(this.txtPassword);
            this.grbInfo.Location = new Point(12, 12);
            this.grbInfo.Name = "grbInfo";
            this.grbInfo.Size = new Size(330, 130);
            this.grbInfo.TabStop = false;
            this.grbInfo.Text = "نوع اتصال";
            this.rdoServer.AutoSize = true;
            this.rdoServer.Location = new Point(160, 20);
            this.rdoServer.Name = "rdoServer";
            this.rdoServer.TabIndex = 1;
            this.rdoServer.Text = "این رایانه سرور است";
            this.rdoServer.CheckedChanged += new EventHandler(this.rdoServer_CheckedChanged);
            this.rdoClient.AutoSize = true;
            this.rdoClient.Location = new Point(160, 44);
            this.rdoClient.Name = "rdoClient";
            this.rdoClient.TabIndex = 2;
            this.rdoClient.Text = "اتصال به سرور شبکه";
            this.rdoClient.CheckedChanged += new EventHandler(this.rdoServer_CheckedChanged);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(230, 75);
            this.label1.Name = "label1";
            this.label1.Text = "نام سرور :";
            this.txtServer.Enabled = false;
            this.txtServer.Location = new Point(20, 72);
            this.txtServer.MaxLength = 100;
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(200, 21);
            this.txtServer.TabIndex = 3;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(230, 102);
            this.label2.Name = "label2";
            this.label2.Text = "رمز عبور sa :";
            this.txtPassword.Enabled = false;
            this.txtPassword.Location = new Point(20, 99);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(200, 21);
            this.txtPassword.TabIndex = 4;
            this.btnEnter.Location = new Point(176, 150);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(80, 24);
            this.btnEnter.TabIndex = 5;
            this.btnEnter.Text = "تایید";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            this.btnExit.Location = new Point(90, 150);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(80, 24);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "انصراف";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.errConnection.ContainerControl = this;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(354, 186);
            this.Controls.Add(this.grbInfo);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.btnExit);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConnection";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  تنظیمات شبکه";
            this.Load += new EventHandler(this.frmConnection_Load);
            this.grbInfo.ResumeLayout(false);
            this.grbInfo.PerformLayout();
            ((ISupportInitialize)this.errConnection).EndInit();
            this.ResumeLayout(false);
        }

        private string FileName
        {
            // Built from the startup folder on each read, so loading and saving use the same path
            // whatever the current directory is.
            get { return Application.StartupPath + "\\NC.dat"; }
        }

        /// <summary>
        /// Shows the saved setting, if there is one.
        /// </summary>
        private void frmConnection_Load(object sender, EventArgs e)
        {
            if (!File.Exists(this.FileName)) return;
            // Reading back relies on neither the server name nor the encoded password containing
            // '&', since each extra '&' adds a part.
            string[] Arr = File.ReadAllText(this.FileName).Split('&');
            // Any other first part, or a Client line with fewer than three parts, leaves both
            // radio buttons unchecked and the boxes empty.
            if (Arr[0] == "Server")
            {
                this.rdoServer.Checked = true;
            }
            else if (Arr[0] == "Client" && Arr.Length > 2)
            {
                this.rdoClient.Checked = true;
                this.txtServer.Text = Arr[1];
                this.txtPassword.Text = new Utility().Decode(Arr[2]);
            }
        }

        private void rdoServer_CheckedChanged(object sender, EventArgs e)
        {
            // Runs for both the button being unchecked and the one being checked; reading
            // rdoClient rather than sender gives the same result either way.
            this.txtServer.Enabled = this.rdoClient.Checked;
            this.txtPassword.Enabled = this.rdoClient.Checked;
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            this.errConnection.Clear();
            if (!this.rdoServer.Checked && !this.rdoClient.Checked)
            {
                this.errConnection.SetError(this.rdoClient, Resources.ErrSelectNetwork);
                return;
            }
            // Only the server name is required; an empty password is accepted.
            if (this.rdoClient.Checked && this.txtServer.Text.Trim() == "")
            {
                this.errConnection.SetIconAlignment(this.txtServer, ErrorIconAlignment.MiddleLeft);
                this.errConnection.SetError(this.txtServer, Resources.ErrEmptyIp);
                return;
            }
            // Example: the client choice with server " srv " writes Client&srv& followed by the
            // encoded password, while the server choice writes only Server.
            string Setting = this.rdoServer.Checked ? "Server" : "Client&" + this.txtServer.Text.Trim() + "&" + new Utility().Encode(this.txtPassword.Text);
            File.WriteAllText(this.FileName, Setting);
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
