/*
 * Keeps a grid of users in step with the name box. SearchUser reruns the search on load, on each
 * change of the text and after each add, edit, show or delete, and hides the Id column that
 * SelectedId reads back from the current row. New, edit and show all go through OpenUser, which
 * hands a mode and id to frmUser and then refreshes the list. Printing opens the user report in
 * the same MDI parent as this list.
 */
namespace BriveRio.UIL
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveRio.BLL;
    using BriveRio.Properties;

    /// <summary>
    /// The users list: searches users by name and opens frmUser to add, edit or show one, deletes
    /// one, or prints the list.
    /// </summary>
    public class frmUserList : Form
    {
        private Label label1;
        private TextBox txtName;
        private DataGridView dgvUser;
        private FlowLayoutPanel pnlButtons;
        private Button btnNew;
        private Button btnEdit;
        private Button btnShow;
        private Button btnDelete;
        private Button btnPrint;
        private Button btnExit;

        public frmUserList()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.dgvUser = new DataGridView();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnNew = new Button();
            this.btnEdit = new Button();
            this.btnShow = new Button();
            this.btnDelete = new Button();
            this.btnPrint = new Button();
            this.btnExit = new Button();
            ((System.ComponentModel.ISupportInitialize)this.dgvUser).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(470, 15);
            this.label1.Text = "نام کاربر :";
            this.txtName.Location = new Point(260, 12);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(200, 21);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
            this.dgvUser.AllowUserToAddRows = false;
            this.dgvUser.AllowUserToDeleteRows = false;
            this.dgvUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvUser.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUser.Location = new Point(12, 42);
            this.dgvUser.MultiSelect = false;
            this.dgvUser.Name = "dgvUser";
            this.dgvUser.ReadOnly = true;
            this.dgvUser.RowHeadersVisible = false;
            this.dgvUser.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUser.Size = new Size(526, 260);
            this.dgvUser.TabIndex = 2;
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnNew, this.btnEdit, this.btnShow, this.btnDelete, this.btnPrint, this.btnExit });
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(550, 34);
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "جدید";
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "نمایش";
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Text = "چاپ";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.ClientSize = new Size(550, 340);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.dgvUser);
            this.Controls.Add(this.pnlButtons);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmUserList";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "  کاربران سیستم";
            this.Load += new EventHandler(this.frmUserList_Load);
            ((System.ComponentModel.ISupportInitialize)this.dgvUser).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SearchUser()
        {
            // The name is trimmed and passed through ChangeChar before UserCRUD searches with it,
            // so an empty box searches with an empty string.
            this.dgvUser.DataSource = new UserCRUD().SearchUser(new Utility().ChangeChar(this.txtName.Text.Trim()));
            // Guards the hide so a result without an Id column does not throw here.
            if (this.dgvUser.Columns.Contains("Id"))
            {
                this.dgvUser.Columns["Id"].Visible = false;
            }
        }

        /// <summary>
        /// The id of the chosen user, or null when the list is empty.
        /// </summary>
        private string SelectedId
        {
            get { return this.dgvUser.CurrentRow == null ? null : this.dgvUser.CurrentRow.Cells["Id"].Value.ToString(); }
        }

        private void OpenUser(string Mode, string Id)
        {
            frmUser User = new frmUser();
            User.Mode = Mode;
            User.IdentifyMode(Id);
            // Refreshes as soon as IdentifyMode returns.
            this.SearchUser();
        }

        private void frmUserList_Load(object sender, EventArgs e)
        {
            this.SearchUser();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            this.SearchUser();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.OpenUser("New", string.Empty);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.SelectedId != null) this.OpenUser("Edit", this.SelectedId);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (this.SelectedId != null) this.OpenUser("Show", this.SelectedId);
        }

        /// <summary>
        /// Deletes the chosen user once confirmed; the initial user (id 1) is never deleted.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string Id = this.SelectedId;
            // Confirmation comes before the id check, so deleting the initial user is refused only
            // after the user answers Yes.
            if (Id == null || MessageBox.Show(Resources.ConfirmDelete, Resources.Attention, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            if (Id == "1")
            {
                MessageBox.Show(Resources.ErrDeleteAdmin, Resources.Error);
                return;
            }
            int Result = new UserCRUD().DeleteUser(Id);
            // DeleteUser's result picks the message: -1 a conflict, 0 a database error, any other
            // value success.
            if (Result == -1)
                MessageBox.Show(Resources.DeleteConflict, Resources.Error);
            else if (Result == 0)
                new frmMessage().ErrorOnDatabase();
            else
                MessageBox.Show(Resources.DeleteSuccess, Resources.Attention);
            // Reached after every delete attempt, failed ones included, so the grid always shows
            // the current data.
            this.SearchUser();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            frmPrintReport Report = new frmPrintReport();
            Report.Mode = "User";
            // Opened beside this list under the same MDI parent rather than as its child, since
            // this form is not an MDI container.
            Report.MdiParent = this.MdiParent;
            Report.Show();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
