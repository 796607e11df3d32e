/*
 * Checks the current password, validates a new one and saves it for the signed-in user. The Enter
 * handler runs its checks in a fixed order, marks only the first failing field with the error
 * provider, and calls UserCRUD.UpdatePassword only when all checks pass. On success it also
 * updates StaticVariable.Password, so later checks in the same session use the new value.
 */
namespace BriveRio.UIL
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveRio.BLL;
    using BriveRio.BLL.Entity;
    using BriveRio.Properties;

    /// <summary>
    /// Changes the signed-in user's password after checking the old one.
    /// </summary>
    public class frmChangePassword : Form
    {
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private Button btnEnter;
        private Button btnExit;
        private ErrorProvider erpPassword;

        public frmChangePassword()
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtOldPassword = new TextBox();
            this.txtNewPassword = new TextBox();
            this.txtConfirmPassword = new TextBox();
            this.btnEnter = new Button();
            this.btnExit = new Button();
            this.erpPassword = new ErrorProvider(this.components);
            ((ISupportInitialize)this.erpPassword).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(200, 17);
            this.label1.Text = "رمز عبور فعلی :";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(200, 44);
            this.label2.Text = "رمز عبور جدید :";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(200, 71);
            this.label3.Text = "تکرار رمز عبور جدید :";
            foreach (TextBox Password in new TextBox[] { this.txtOldPassword, this.txtNewPassword, this.txtConfirmPassword })
            {
                Password.MaxLength = 50;
                Password.PasswordChar = '*';
                Password.Size = new Size(150, 21);
            }
            this.txtOldPassword.Location = new Point(30, 14);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.TabIndex = 1;
            this.txtNewPassword.Location = new Point(30, 41);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.TabIndex = 2;
            this.txtConfirmPassword.Location = new Point(30, 68);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.TabIndex = 3;
            this.btnEnter.Location = new Point(164, 104);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new Size(70, 24);
            this.btnEnter.TabIndex = 4;
            this.btnEnter.Text = "تایید";
            this.btnEnter.UseVisualStyleBackColor = true;
            this.btnEnter.Click += new EventHandler(this.btnEnter_Click);
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Location = new Point(88, 104);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(70, 24);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "انصراف";
            this.btnExit.UseVisualStyleBackColor = true;
            this.erpPassword.ContainerControl = this;
            this.AcceptButton = this.btnEnter;
            this.CancelButton = this.btnExit;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(320, 140);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.txtOldPassword, this.txtNewPassword, this.txtConfirmPassword, this.btnEnter, this.btnExit });
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePassword";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "  تغییر رمز عبور";
            ((ISupportInitialize)this.erpPassword).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the icon's place before the message, so each error appears at the middle left of
        /// the field it concerns.
        /// </summary>
        private void SetError(Control Field, string Message)
        {
            this.erpPassword.SetIconAlignment(Field, ErrorIconAlignment.MiddleLeft);
            this.erpPassword.SetError(Field, Message);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            Utility u = new Utility();
            string NewPassword = this.txtNewPassword.Text.Trim();
            // Clears earlier errors first, so after a retry only the current first failure is
            // shown.
            this.erpPassword.Clear();
            // Every entry is trimmed before checking, so surrounding spaces never become part of a
            // password; the old one is compared in encoded form. Because the match check comes
            // before the length check, "abc" typed twice is reported as too short, while "abc" and
            // "abd" are reported as unequal.
            if (this.txtOldPassword.Text.Trim() == "")
                this.SetError(this.txtOldPassword, Resources.ErrEmptyOldPassword);
            else if (u.Encode(this.txtOldPassword.Text.Trim()) != StaticVariable.Password)
                this.SetError(this.txtOldPassword, Resources.ErrOldPassword);
            else if (NewPassword == "")
                this.SetError(this.txtNewPassword, Resources.ErrEmptyNewPassword);
            else if (this.txtConfirmPassword.Text.Trim() == "")
                this.SetError(this.txtConfirmPassword, Resources.ErrEmptyConfirmPassword);
            else if (NewPassword != this.txtConfirmPassword.Text.Trim())
                this.SetError(this.txtConfirmPassword, Resources.ErrNotEqualNewPassword);
            else if (NewPassword.Length < 6)
                this.SetError(this.txtNewPassword, Resources.ErrPasswordLength);
            else if (NewPassword == StaticVariable.Username)
                this.SetError(this.txtNewPassword, Resources.ErrEqualUserPass);
            else if (new UserCRUD().UpdatePassword(StaticVariable.Id, u.Encode(NewPassword)) > 0)
            {
                // Stores the encoded form, the same form checked above, so a second change in this
                // session compares against the new password.
                StaticVariable.Password = u.Encode(NewPassword);
                MessageBox.Show(Resources.EditSuccess, Resources.Attention);
                this.Close();
            }
            else
            {
                // A result of zero or less means no row was updated; the form stays open with the
                // entries kept.
                MessageBox.Show(Resources.EditUnSuccess, Resources.Error);
            }
        }
    }
}
