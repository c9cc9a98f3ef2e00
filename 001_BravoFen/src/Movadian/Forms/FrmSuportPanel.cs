/*
 * Support window with a query box, a button bar and a read-only grid. Both buttons send the box's
 * whole text to DatabaseService over AccConstants.CurrentConnection.AbslouteConnection. One button
 * puts the returned rows in the grid; the other only reports success or the error through
 * FrmBase's message dialog.
 */
using BravoFen.Helper;
using BravoFen.Services;
using System;
using System.Windows.Forms;

namespace BravoFen.Movadian.Forms
{
    /// <summary>
    /// The support staff's panel: runs a command on the accounting database and shows the rows
    /// it returns.
    /// </summary>
    public class FrmSuportPanel : FrmBase
    {
        private RichTextBox txtQuery;
        private DataGridView grid;
        private Button btnRunQuery;
        private Button btnExecuteQuery;

        public FrmSuportPanel()
        {
            Text = "پنل پشتیبانی";
            ClientSize = new System.Drawing.Size(760, 480);
            // The box and the grid are left-to-right inside the right-to-left form, so command
            // text and result columns read in their own direction.
            txtQuery = new RichTextBox { Dock = DockStyle.Top, Height = 110, RightToLeft = RightToLeft.No };
            txtQuery.AddContextMenu();
            grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RightToLeft = RightToLeft.No };
            btnRunQuery = new Button { Text = "اجرا و نمایش نتیجه", Width = 150 };
            btnExecuteQuery = new Button { Text = "اجرا بدون نتیجه", Width = 150 };
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40, Padding = new Padding(4) };
            bar.Controls.AddRange(new Control[] { btnRunQuery, btnExecuteQuery });
            // The query box is added last, so it docks first at the top, the bar docks below it,
            // and the grid fills what is left.
            Controls.AddRange(new Control[] { grid, bar, txtQuery });
            btnRunQuery.Click += btnRunQuery_Click;
            btnExecuteQuery.Click += btnExecuteQuery_Click;
        }

        /// <summary>
        /// As an async void event handler, it resumes on the UI thread after the await, so it can
        /// set the grid directly; on an error the grid keeps its previous rows.
        /// </summary>
        private async void btnRunQuery_Click(object sender, EventArgs e)
        {
            // The connection is read again on each click, so a change to CurrentConnection applies
            // to the next run.
            var response = await DatabaseService.With(AccConstants.CurrentConnection.AbslouteConnection).RunQuery(txtQuery.Text);
            if (response.HasError)
            {
                ShowMessage(response.ErrorMessage);
                return;
            }
            grid.DataSource = response.Response;
            grid.Initialize(false);
        }

        private async void btnExecuteQuery_Click(object sender, EventArgs e)
        {
            var response = await DatabaseService.With(AccConstants.CurrentConnection.AbslouteConnection).ExecuteQuery(txtQuery.Text);
            ShowMessage(response.HasError ? response.ErrorMessage : "دستور اجرا شد");
        }
    }
}
