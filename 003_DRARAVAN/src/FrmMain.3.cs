/*
 * Edits column 6 of two grids as hexadecimal: each editing text box gets a "0x" prefix, and for
 * the TPDOPT grid, parsing strips it and keeps only 0 to FFFF, or else the previous cell value.
 * Dispose releases designer components.
 */
using System;
using System.Windows.Forms;
using CCClient;
using UserControls;
using Newtonsoft.Json;
using Autofac.Core;
using ContentCore.Common;


namespace DRARAVAN
{
    public partial class FrmMain : Form
    {
        private void TPDOPTDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            int index = e.ColumnIndex;

            if (6 == index)
            {
                // Only lowercase "0x" is removed; HexNumber accepts either letter case, so "0x1f"
                // becomes 31.
                if (int.TryParse(e.Value.ToString().Replace("0x", ""),
                    System.Globalization.NumberStyles.HexNumber,
                    null, out int result) && (result >= 0) && (result <= 65535))//不区分大小写
                {
                    // Stored without the prefix, e.g. 31 becomes "1F"; ParsingApplied stops the
                    // grid's default parsing.
                    e.Value = result.ToString("X");
                    e.ParsingApplied = true;
                }
                else
                {
                    // Rejected input keeps the value the cell held before editing.
                    e.Value = TPDOPTDataGridView[index, e.RowIndex].Value;
                    e.ParsingApplied = true;
                }
            }
        }
        private void RPDOPTDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox t = e.Control as TextBox;

            if ((t != null) && (RPDOPTDataGridView.CurrentCell.ColumnIndex == 6))
            {
                // The check stops a second prefix from being added to text that already starts
                // with "0x".
                if (!t.Text.StartsWith("0x"))
                {
                    t.Text = "0x" + t.Text;
                }
            }
        }


        private void TPDOPTDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox t = e.Control as TextBox;

            if ((t != null) && (TPDOPTDataGridView.CurrentCell.ColumnIndex == 6))
            {
                if (!t.Text.StartsWith("0x"))
                {
                    t.Text = "0x" + t.Text;
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal and only if any were created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
