/*
 * Helper extensions for WinForms controls: striping and numbering DataGridView rows, dumping
 * column widths to a text file, binding a ComboBox to a KeyValue list, attaching an edit context
 * menu to a RichTextBox, showing a modal FrmDialog message, clipping a Button to an ellipse, and
 * limiting a TextBox to digit input. Each method acts only on the control it is called on, and no
 * state is shared between them, so they can be called in any order.
 */
using BravoFen.Movadian.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using CyviTec.Model;

namespace BravoFen.Helper
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Paints even-indexed rows (0, 2, 4…) LightSteelBlue and odd ones White; with counter set,
        /// cell 0 of row i gets i+1 as text, so a three-row grid shows "1", "2", "3". Only rows
        /// present at call time are styled, so call it again after repopulating; counter needs at
        /// least one column.
        /// </summary>
        public static void Initialize(this DataGridView grid, bool counter = true)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                if (counter)
                {
                    grid.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                if (i % 2 == 0)
                {
                    grid.Rows[i].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                }
                else
                {
                    grid.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Builds a header line and then one "index-width" line per column, e.g. "0-120" for a
        /// first column 120 pixels wide; File.WriteAllText replaces any existing file at that path.
        /// </summary>
        public static void WriteColWidth(this DataGridView grid, string filename)
        {
            string text = "Columns Width:\n";
            for (int i = 0; i < grid.ColumnCount; i++)
            {
                text = text + i + "-" + grid.Columns[i].Width + "\n";
            }

            File.WriteAllText(filename, text);
        }

        /// <summary>
        /// DisplayMember is always the KeyValue "Key" property, while the caller picks ValueMember;
        /// DropDownList stops free typing, so only list entries can be chosen.
        /// </summary>
        public static void KeyValueBinding(this ComboBox combo, List<KeyValue> list, string ValueMember)
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.DisplayMember = "Key";
            combo.ValueMember = ValueMember;
            // DataSource is set after the member names so the binding picks them up as it fills
            // the list.
            combo.DataSource = list;
        }

        public static void AddContextMenu(this RichTextBox rtb)
        {
            // A box that already has a menu is left as is, so calling this twice does not replace
            // or stack menus.
            if (rtb.ContextMenuStrip == null)
            {
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip
                {
                    ShowImageMargin = false
                };
                ToolStripMenuItem undoItem;
                contextMenuStrip.Items.Add(undoItem = new ToolStripMenuItem("برگرد"));
                // Each handler captures rtb and its own menu item through the closure, which is
                // why the items are kept in locals rather than added inline.
                undoItem.Click += delegate
                {
                    rtb.Undo();
                };
                ToolStripMenuItem redoItem;
                contextMenuStrip.Items.Add(redoItem = new ToolStripMenuItem("رفرش"));
                redoItem.Click += delegate
                {
                    rtb.Redo();
                };
                contextMenuStrip.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem cutItem;
                contextMenuStrip.Items.Add(cutItem = new ToolStripMenuItem("برش"));
                cutItem.Click += delegate
                {
                    rtb.Cut();
                };
                ToolStripMenuItem copyItem;
                contextMenuStrip.Items.Add(copyItem = new ToolStripMenuItem("کپی"));
                copyItem.Click += delegate
                {
                    rtb.Copy();
                };
                ToolStripMenuItem pasteItem;
                contextMenuStrip.Items.Add(pasteItem = new ToolStripMenuItem("چسباندن"));
                pasteItem.Click += delegate
                {
                    rtb.Paste();
                };
                ToolStripMenuItem deleteItem;
                contextMenuStrip.Items.Add(deleteItem = new ToolStripMenuItem("حذف"));
                deleteItem.Click += delegate
                {
                    // Delete replaces the selection with nothing, without touching the clipboard
                    // as Cut would.
                    rtb.SelectedText = "";
                };
                contextMenuStrip.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem selectAllItem;
                contextMenuStrip.Items.Add(selectAllItem = new ToolStripMenuItem("انتخاب همه"));
                selectAllItem.Click += delegate
                {
                    rtb.SelectAll();
                };
                // Enabled states are recomputed on every opening because selection, ReadOnly and
                // clipboard contents change between openings; for a read-only box with a
                // selection, only Copy and possibly Select All are enabled.
                contextMenuStrip.Opening += delegate
                {
                    undoItem.Enabled = !rtb.ReadOnly && rtb.CanUndo;
                    redoItem.Enabled = !rtb.ReadOnly && rtb.CanRedo;
                    cutItem.Enabled = !rtb.ReadOnly && rtb.SelectionLength > 0;
                    copyItem.Enabled = rtb.SelectionLength > 0;
                    pasteItem.Enabled = !rtb.ReadOnly && Clipboard.ContainsText();
                    deleteItem.Enabled = !rtb.ReadOnly && rtb.SelectionLength > 0;
                    // Select All is disabled both for empty text and when all text is already
                    // selected.
                    selectAllItem.Enabled = rtb.TextLength > 0 && rtb.SelectionLength < rtb.TextLength;
                };
                rtb.ContextMenuStrip = contextMenuStrip;
            }
        }

        /// <summary>
        /// Same striping and numbering as the other overload, but color1 goes to even-indexed rows
        /// and color2 to odd ones.
        /// </summary>
        public static void Initialize(this DataGridView grid, Color color1, Color color2, bool counter = true)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                if (counter)
                {
                    grid.Rows[i].Cells[0].Value = (i + 1).ToString();
                }
                if (i % 2 == 0)
                {
                    grid.Rows[i].DefaultCellStyle.BackColor = color1;
                }
                else
                {
                    grid.Rows[i].DefaultCellStyle.BackColor = color2;
                }
            }
        }

        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the using block disposes it afterwards;
        /// the form argument only serves as the extension target.
        /// </summary>
        public static void MyMessageBox(this Form form, string message)
        {
            using (FrmDialog frmDialog = new FrmDialog("توجه", message, MessageBoxButtons.OK))
                frmDialog.ShowDialog();
        }

        public static void Circeled(this Button button)
        {
            using (GraphicsPath graphicsPath = new GraphicsPath())
            {
                // The ellipse starts at (1,1) and is 4 pixels smaller than the button, so a 40x40
                // button gets a 36x36 clip region; the region is fixed at this size and does not
                // follow later resizes.
                graphicsPath.AddEllipse(1, 1, button.Width - 4, button.Height - 4);
                button.Region = new Region(graphicsPath);
            }
        }

        /// <summary>
        /// Swallows every key but digits and Backspace.
        /// </summary>
        public static void OnlyDigits(this TextBox textBox)
        {
            // char.IsDigit also accepts non-ASCII Unicode digits, so digits from other scripts
            // pass this filter too.
            textBox.KeyPress += (sender, e) => e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back;
        }
    }
}
