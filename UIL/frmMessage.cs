/*
 * Shows a fixed message in a small modal dialog. Each public method picks a title and a text from
 * the resources and passes them to ShowMessage, which sets the caption and label and then blocks
 * until the dialog closes.
 */
namespace BriveRio.UIL
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveRio.Properties;

    /// <summary>
    /// Small modal message box; each method shows one of the program's messages from
    /// Properties.Resources.
    /// </summary>
    public class frmMessage : Form
    {
        private Label lblMessage;
        private Button btnOK;

        public frmMessage()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new Point(12, 15);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(330, 45);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(137, 68);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.Text = "تایید";
            this.btnOK.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(354, 104);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessage";
            this.RightToLeft = RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private void ShowMessage(string Title, string Message)
        {
            // The two leading spaces match the captions of the other forms.
            this.Text = "  " + Title;
            this.lblMessage.Text = Message;
            // Returns only after OK, whose DialogResult closes the dialog, or after the window is
            // closed.
            this.ShowDialog();
        }

        public void BackupSuccess()
        {
            // Success messages take the Attention title and failures the Error title.
            this.ShowMessage(Resources.Attention, Resources.BackupSuccess);
        }

        public void BackupUnSuccess()
        {
            this.ShowMessage(Resources.Error, Resources.BackupUnSuccess);
        }

        public void RestoreSuccess()
        {
            this.ShowMessage(Resources.Attention, Resources.RestoreSuccess);
        }

        public void RestoreUnSuccess()
        {
            this.ShowMessage(Resources.Error, Resources.RestoreUnSuccess);
        }

        public void ErrorOnDatabase()
        {
            this.ShowMessage(Resources.Error, Resources.ErrorOnDataBase);
        }

        public void RegUnSuccess()
        {
            this.ShowMessage(Resources.Error, Resources.RegUnSuccess);
        }

        public void RepeatingUsername()
        {
            this.ShowMessage(Resources.Error, Resources.RepeatingUsername);
        }

        public void ErrorNoSelectColumn()
        {
            this.ShowMessage(Resources.Error, Resources.ErrNoSelectColumn);
        }

        public void ErrorSizeColumn()
        {
            this.ShowMessage(Resources.Error, Resources.ErrorSizeColumn);
        }
    }
}
