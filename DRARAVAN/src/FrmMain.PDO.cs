/*
 * Backs four WinForms grids with DataTables: transmit PDOs, receive PDOs and the variables of
 * each. The code builds the grid columns and converts rows between the device's comma-separated
 * line format and display values. It also filters each variable grid to the selected PDO and
 * parses hex cells. Queries over UDP read a count per table and then pages of ten lines, while
 * over serial they are queued as AT orders. Uploads walk DataRow states, sending DEL for removed
 * or re-keyed rows and ADD for new or changed ones, and AcceptChanges then makes the next upload
 * send only later edits.
 */
using System;
using System.Windows.Forms;
using UserControls;
using Newtonsoft.Json;
using Autofac.Core;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using Localization;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;


namespace DRARAVAN
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Column 6 is RegisterAddr in VarColumns order. InitPDOTable also wires this handler
        /// through ParseEditedCell.
        /// </summary>
        private void TPDOPTDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            int index = e.ColumnIndex;

            // Other columns leave ParsingApplied false, so the grid's default parsing applies.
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
        /// <summary>
        /// While a RegisterAddr cell is edited, its stored hex text is shown with "0x". The parsing
        /// handler strips the prefix again.
        /// </summary>
        private void RPDOPTDataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox t = e.Control as TextBox;

            // The cast gives null for combo-box editors, so only text cells get the prefix.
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

        #region PDO表
        private int TPDOCount, TPDOPTCount, RPDOCount, RPDOPTCount;
        /// <summary>
        /// The variable tables hold the variables of every PDO. ShowPDOVariables uses RowFilter to
        /// show only those of the selected PDO.
        /// </summary>
        private readonly DataTable TPDOTable = new DataTable("TPDO");
        private readonly DataTable TPDOPTTable = new DataTable("TPDOPT");
        private readonly DataTable RPDOTable = new DataTable("RPDO");
        private readonly DataTable RPDOPTTable = new DataTable("RPDOPT");

        //下拉列的选项，顺序即设备中的序号
        private static readonly string[] SyncModes = { "Sync Cyclic", "Sync Acyclic", "Async" };
        /// <summary>
        /// Units and UnitCodes are parallel arrays. "2 Byte" at index 2 maps to device code "2",
        /// and "Bit" maps to "0".
        /// </summary>
        private static readonly string[] Units = { "Bit", "1 Byte", "2 Byte", "4 Byte", "8 Byte" };
        private static readonly string[] UnitCodes = { "0", "1", "2", "4", "8" };
        /// <summary>
        /// The device's byte-order code is the index in this array.
        /// </summary>
        private static readonly string[] ByteOrders = { "ABCD", "CDAB", "BADC", "DCBA" };
        /// <summary>
        /// The device code is the index plus 1 (1 to 4). For receive variables, the two entries map
        /// to codes 1 and 3 in PDORowText.
        /// </summary>
        private static readonly string[] TRegisterTypes = { "01 Coil", "02 Discrete Input", "03 Holding Register", "04 Input Register" };
        private static readonly string[] RRegisterTypes = { "01 Coil", "03 Holding Register" };
        /// <summary>
        /// The column order matches the field order of a device line, so field i fills column i.
        /// </summary>
        private static readonly string[] VarColumns = { "Id", "PDOPTId", "VarName", "Unit", "ByteOffset", "BitOffset", "RegisterAddr", "RegisterType", "SlaveId", "ByteOrder" };
        /// <summary>
        /// Maps column names to localization keys. Id and COBID headers are set separately in
        /// SetPDOHeaders.
        /// </summary>
        private static readonly Dictionary<string, string> HeaderKeys = new Dictionary<string, string>
        {
            { "PDOId", "PDO_ID" }, { "SynchronousCycle", "SYNCHRONOUS_CYCLE" }, { "SynchronousMode", "SYNCHRONOUS_MODE" }, { "PDOPTId", "PDOPTId" },
            { "VarName", "VARIABLE_NAME" }, { "Unit", "UNIT" }, { "ByteOffset", "BYTEOFFSET" }, { "BitOffset", "BITOFFSET" }, { "RegisterAddr", "REGISTER_ADDRESS" },
            { "RegisterType", "REGISTER_TYPE" }, { "SlaveId", "SLAVE_ID" }, { "ByteOrder", "ENDIAN" }, { "Delete", "OPERATION" }
        };

        /// <summary>
        /// Each access builds a new array. The order is used by SetPDOHeaders, and the table order
        /// by export and import.
        /// </summary>
        private DataGridView[] PDOGrids => new[] { TPDODataGridView, TPDOPTDataGridView, RPDODataGridView, RPDOPTDataGridView };

        private DataTable[] PDOTables => new[] { TPDOTable, TPDOPTTable, RPDOTable, RPDOPTTable };

        /// <summary>
        /// Headers are set last because SetPDOHeaders also needs the Delete column that
        /// InitPDOTable appends.
        /// </summary>
        private void InitPDOTables()
        {
            InitPDOTable(TPDOPTTable, TPDOPTDataGridView, TPDOPTDataGridView_CellParsing, VarColumns);
            InitPDOTable(RPDOPTTable, RPDOPTDataGridView, RPDOPTDataGridView_CellParsing, VarColumns);
            InitPDOTable(TPDOTable, TPDODataGridView, TPDODataGridView_CellParsing, "Id", "PDOId", "COBID", "SynchronousCycle", "SynchronousMode");
            InitPDOTable(RPDOTable, RPDODataGridView, RPDODataGridView_CellParsing, "Id", "PDOId", "COBID");
            SetPDOHeaders();
        }

        /// <summary>
        /// Every column is an untyped string DataColumn. Each grid ends with an unbound Delete
        /// button column, so the data column indexes match their order in columns.
        /// </summary>
        private void InitPDOTable(DataTable table, DataGridView grid, DataGridViewCellParsingEventHandler cellParsing, params string[] columns)
        {
            grid.AutoGenerateColumns = false;
            foreach (string name in columns)
            {
                table.Columns.Add(name);
                // Only SynchronousMode, Unit, ByteOrder and RegisterType become combo boxes.
                // RegisterType offers four choices on the transmit variable grid and two on the
                // receive grid.
                string[] items = name == "SynchronousMode" ? SyncModes : name == "Unit" ? Units : name == "ByteOrder" ? ByteOrders
                    : name == "RegisterType" ? (grid == TPDOPTDataGridView ? TRegisterTypes : RRegisterTypes) : null;
                DataGridViewColumn column = new DataGridViewTextBoxColumn();
                if (items != null)
                {
                    column = new DataGridViewComboBoxColumn();
                    ((DataGridViewComboBoxColumn)column).Items.AddRange(items);
                }
                column.Name = name;
                column.DataPropertyName = name;
                grid.Columns.Add(column);
            }
            grid.Columns.Add(new DataGridViewButtonColumn { Name = "Delete", UseColumnTextForButtonValue = true });
            //Mono只在有BindingContext时绑定，未显示的页中的表格也要有行
            grid.BindingContext = BindingContext;
            grid.DataSource = table;
            // CellValidating runs the grid's own parsing handler on the edited text, and
            // CellEndEdit writes the result back (see editedCell).
            grid.CellValidating += (sender, e) => ParseEditedCell(grid, e, cellParsing);
            grid.CellEndEdit += PDOGrid_CellEndEdit;
        }

        /// <summary>
        /// PDO表的列标题(随语言切换)
        /// </summary>
        private void SetPDOHeaders()
        {
            foreach (DataGridView grid in PDOGrids)
            {
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    // A variable grid's Id is localized as VARIABLE_ID, PDO grids show "ID", and
                    // COB-ID is fixed. Any other column must have a HeaderKeys entry, or the
                    // dictionary indexer throws.
                    column.HeaderText = column.Name == "Id" ? (grid.Columns.Contains("VarName") ? LanguageManager.Instance.getLocaltionStr("VARIABLE_ID") : "ID")
                        : column.Name == "COBID" ? "COB-ID" : LanguageManager.Instance.getLocaltionStr(HeaderKeys[column.Name]);
                }
                ((DataGridViewButtonColumn)grid.Columns["Delete"]).Text = LanguageManager.Instance.getLocaltionStr("DELETE");
            }
        }

        /// <summary>
        /// Any command other than the first three maps to RPDOPTTable.
        /// </summary>
        private DataTable PDOTableOf(Cmd cmd)
        {
            return cmd == Cmd.GETTPDO ? TPDOTable : cmd == Cmd.GETTPDOPT ? TPDOPTTable : cmd == Cmd.GETRPDO ? RPDOTable : RPDOPTTable;
        }

        /// <summary>
        /// 设备返回的PDO列表行(以\r\n分隔)加入对应的表
        /// </summary>
        private void AddPDORows(Cmd cmd, string data)
        {
            // data holds the lines of one queried page, one row per line.
            DataTable table = PDOTableOf(cmd);
            foreach (string line in data.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] fields = line.Split(',');
                if (cmd == Cmd.GETTPDO)
                {
                    // A transmit PDO line "id,pdoId,cobid,cycle,mode" turns its mode code into
                    // text. For example, "1,1,181,0,2" shows "Async".
                    table.Rows.Add(fields[0], fields[1], fields[2], fields[3], SyncModes[int.Parse(fields[4])]);
                }
                else if (cmd == Cmd.GETRPDO)
                {
                    table.Rows.Add(fields[0], fields[1], fields[2]);
                }
                else
                {
                    //位偏移只用于Bit；TPDO变量的寄存器类型0为空，Bit变量无字节序
                    bool tpdo = cmd == Cmd.GETTPDOPT;
                    // Unit code "0" means Bit. Only Bit variables keep a bit offset.
                    bool bit = fields[3] == "0";
                    int register = int.Parse(fields[7]);
                    string bitOffset = null;
                    if (bit)
                    {
                        bitOffset = fields[5];
                    }
                    string registerType = null;
                    if (!tpdo)
                    {
                        // For receive variables, code 1 shows "01 Coil" and any other code shows
                        // "03 Holding Register".
                        registerType = RRegisterTypes[register == 1 ? 0 : 1];
                    }
                    else if (register > 0)
                    {
                        // For transmit variables, codes 1 to 4 map to indexes 0 to 3, and code 0
                        // leaves the cell empty.
                        registerType = TRegisterTypes[register - 1];
                    }
                    string byteOrder = null;
                    // The byte order is left empty only for transmit Bit variables.
                    if (!tpdo || !bit)
                    {
                        byteOrder = ByteOrders[int.Parse(fields[9])];
                    }
                    // The unit code is looked up in UnitCodes. For example, "4" is at index 3,
                    // which shows "4 Byte".
                    table.Rows.Add(fields[0], fields[1], fields[2], Units[Array.IndexOf(UnitCodes, fields[3])], fields[4], bitOffset, fields[6], registerType, fields[8], byteOrder);
                }
            }
            // Rows loaded from the device are marked Unchanged, so an upload does not send them
            // back.
            table.AcceptChanges();
            ShowPDOVariables();
        }

        /// <summary>
        /// 表中一行转为设备的行格式(与查询回复相同)
        /// </summary>
        private string PDORowText(DataTable table, DataRow row)
        {
            // Inverse of AddPDORows. Combo text that matches no entry gives IndexOf -1, which
            // Math.Max turns into code 0.
            if (table == TPDOTable)
            {
                return string.Join(",", row["Id"], row["PDOId"], row["COBID"], row["SynchronousCycle"], Math.Max(0, Array.IndexOf(SyncModes, row["SynchronousMode"].ToString())));
            }
            if (table == RPDOTable)
            {
                return string.Join(",", row["Id"], row["PDOId"], row["COBID"]);
            }
            // "2 Byte" gives "2". An empty or unknown unit falls to index 0, which is Bit code
            // "0".
            string unit = UnitCodes[Math.Max(0, Array.IndexOf(Units, row["Unit"].ToString()))];
            int register;
            if (table == TPDOPTTable)
            {
                // An empty register type gives -1 + 1 = 0, the same code that AddPDORows reads as
                // empty.
                register = Array.IndexOf(TRegisterTypes, row["RegisterType"].ToString()) + 1;
            }
            else if (row["RegisterType"].ToString() == RRegisterTypes[0])
            {
                // A receive coil sends code 1; every other text, empty included, sends 3.
                register = 1;
            }
            else
            {
                register = 3;
            }
            // Non-Bit variables always send bit offset 0, whatever the cell holds.
            object bitOffset = "0";
            if (unit == "0")
            {
                bitOffset = row["BitOffset"];
            }
            // An empty or unknown byte order is sent as 0, which is ABCD.
            return string.Join(",", row["Id"], row["PDOPTId"], row["VarName"], unit, row["ByteOffset"], bitOffset, row["RegisterAddr"], register, row["SlaveId"],
                Math.Max(0, Array.IndexOf(ByteOrders, row["ByteOrder"].ToString())));
        }

        /// <summary>
        /// 只显示所选PDO的变量
        /// </summary>
        private void ShowPDOVariables()
        {
            // Each PDO grid is paired with its variable table.
            foreach (var pair in new[] { Tuple.Create(TPDODataGridView, TPDOPTTable), Tuple.Create(RPDODataGridView, RPDOPTTable) })
            {
                // With no current row, or a deleted one, the PDOId is empty, so only variables
                // with an empty PDOPTId stay visible.
                string pdoId = pair.Item1.CurrentRow?.DataBoundItem is DataRowView row && row.Row.RowState != DataRowState.Deleted ? row["PDOId"].ToString() : "";
                // Single quotes are doubled because the value sits inside a quoted RowFilter
                // literal.
                string filter = string.Format("PDOPTId = '{0}'", pdoId.Replace("'", "''"));
                // The filter is assigned only when it differs, so an unchanged selection does not
                // refresh the variable view.
                if (pair.Item2.DefaultView.RowFilter != filter)
                {
                    pair.Item2.DefaultView.RowFilter = filter;
                }
            }
        }

        /// <summary>
        /// Selection changes and rebinding of the PDO grids both refresh the variable filter.
        /// </summary>
        private void TPDODataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ShowPDOVariables();
        }

        private void RPDODataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ShowPDOVariables();
        }

        private void TPDODataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ShowPDOVariables();
        }

        private void RPDODataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            ShowPDOVariables();
        }

        /// <summary>
        /// 位偏移只用于单位为Bit的变量
        /// </summary>
        private void TPDOPTDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after each rebinding, for example when a filter change refreshes the variable
            // grid. Only rows with unit "Bit" can edit BitOffset.
            foreach (DataGridViewRow row in ((DataGridView)sender).Rows)
            {
                row.Cells["BitOffset"].ReadOnly = row.Cells["Unit"].Value?.ToString() != Units[0];
            }
        }

        private void RPDOPTDataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            TPDOPTDataGridView_DataBindingComplete(sender, e);
        }

        /// <summary>
        /// 16进制列(COB-ID、寄存器地址)：只接受0~FFFF，否则保留原值
        /// </summary>
        private void ParseHexCell(DataGridView grid, DataGridViewCellParsingEventArgs e, int column)
        {
            // "0x1f" parses to 31 and is stored as "1F". "12345" is 74565 in hex, which is above
            // 65535, so the cell keeps its previous value.
            if (e.ColumnIndex == column)
            {
                e.Value = int.TryParse(e.Value.ToString().Replace("0x", ""), System.Globalization.NumberStyles.HexNumber, null, out int result) && result >= 0 && result <= 65535
                    ? result.ToString("X") : grid[e.ColumnIndex, e.RowIndex].Value;
                e.ParsingApplied = true;
            }
        }

        /// <summary>
        /// Mono的DataGridView不触发CellParsing：结束编辑时(CellValidating，单元格仍是原值)把输入交给同一CellParsing处理，
        /// 结果在CellEndEdit写回单元格(.NET中CellParsing照常触发，结果相同)
        /// </summary>
        private DataGridViewCellParsingEventArgs editedCell;

        private void ParseEditedCell(DataGridView grid, DataGridViewCellValidatingEventArgs e, DataGridViewCellParsingEventHandler cellParsing)
        {
            // Cleared on every validation, so a cell that was not in edit mode leaves nothing for
            // CellEndEdit.
            editedCell = null;
            if (grid.IsCurrentCellInEditMode)
            {
                // EditedFormattedValue is the text being typed, including any "0x" that
                // ShowHexPrefix added.
                editedCell = new DataGridViewCellParsingEventArgs(e.RowIndex, e.ColumnIndex, grid.CurrentCell.EditedFormattedValue, typeof(string), grid.CurrentCell.InheritedStyle);
                cellParsing(grid, editedCell);
            }
        }

        private void PDOGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The value is written back only when the handler applied parsing to this same cell.
            // Otherwise the grid's own value stands.
            if (editedCell != null && editedCell.ParsingApplied && editedCell.RowIndex == e.RowIndex && editedCell.ColumnIndex == e.ColumnIndex)
            {
                ((DataGridView)sender)[e.ColumnIndex, e.RowIndex].Value = editedCell.Value;
            }
            editedCell = null;
        }

        /// <summary>
        /// The prefix is added only to text editors in the given column, and never twice.
        /// </summary>
        private void ShowHexPrefix(DataGridView grid, DataGridViewEditingControlShowingEventArgs e, int column)
        {
            if (e.Control is TextBox textBox && grid.CurrentCell.ColumnIndex == column && !textBox.Text.StartsWith("0x"))
            {
                textBox.Text = "0x" + textBox.Text;
            }
        }

        private void RPDOPTDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            // Column 6 of a variable grid is RegisterAddr. Column 2 of the PDO grids below is
            // COBID.
            ParseHexCell(RPDOPTDataGridView, e, 6);
        }

        private void TPDODataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            ParseHexCell(TPDODataGridView, e, 2);
        }

        private void RPDODataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            ParseHexCell(RPDODataGridView, e, 2);
        }

        private void TPDODataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ShowHexPrefix(TPDODataGridView, e, 2);
        }

        private void RPDODataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            ShowHexPrefix(RPDODataGridView, e, 2);
        }

        private void TPDOPTDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Bad cell values are logged as a warning instead of raising the grid's exception
            // dialog.
            e.ThrowException = false;
            logger.Trace(LanguageManager.Instance.getLocaltionStr("MSG_CHECKED_FAILED") + " " + e.Exception?.Message, TraceType.Warning);
        }

        private void RPDOPTDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            TPDOPTDataGridView_DataError(sender, e);
        }

        private bool ConfirmDelete()
        {
            // Only Yes confirms. Closing the box counts as No.
            return MessageBox.Show(this, LanguageManager.Instance.getLocaltionStr("CONFIRM_DELETE"), Text, MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        /// <summary>
        /// 删除PDO及其变量(设备删除PDO时同时删除其变量，变量行不再单独下发删除)
        /// </summary>
        private void DeletePDO(DataRow pdo, DataTable varTable)
        {
            // Variables are taken off with Rows.Remove rather than Delete. They never reach the
            // Deleted state, so PDOTableToDevice sends no DEL for them.
            foreach (DataRow variable in varTable.Select(string.Format("PDOPTId = '{0}'", pdo["PDOId"].ToString().Replace("'", "''"))))
            {
                varTable.Rows.Remove(variable);
            }
            // Delete removes a row that was never accepted at once. Any other row stays as
            // Deleted, so the next upload sends DEL for it.
            pdo.Delete();
        }

        private void DeletePDORow(DataGridView grid, DataGridViewCellEventArgs e, DataTable varTable)
        {
            // Header clicks give index -1. Those, clicks on other columns, and a declined
            // confirmation all do nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || grid.Columns[e.ColumnIndex].Name != "Delete" || !ConfirmDelete())
            {
                return;
            }
            DataRow row = ((DataRowView)grid.Rows[e.RowIndex].DataBoundItem).Row;
            // A null varTable means the clicked row is itself a variable.
            if (varTable == null)
            {
                row.Delete();
            }
            else
            {
                DeletePDO(row, varTable);
            }
            ShowPDOVariables();
        }

        private void TPDODataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeletePDORow(TPDODataGridView, e, TPDOPTTable);
        }

        private void TPDOPTDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeletePDORow(TPDOPTDataGridView, e, null);
        }

        private void RPDODataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeletePDORow(RPDODataGridView, e, RPDOPTTable);
        }

        private void RPDOPTDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DeletePDORow(RPDOPTDataGridView, e, null);
        }

        private static int NextId(DataTable table, string column)
        {
            // Deleted rows are skipped because reading their current values throws. Non-numeric
            // ids count as 0, and an empty table gives 1.
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => int.TryParse(r[column].ToString(), out int id) ? id : 0).DefaultIfEmpty(0).Max() + 1;
        }

        //添加PDO(当前页：发送TPDO或接收RPDO)
        private void btnAddReport_Click(object sender, EventArgs e)
        {
            bool send = tabReport.SelectedTab == tabSend;
            DataTable table = send ? TPDOTable : RPDOTable;
            DataGridView grid = send ? TPDODataGridView : RPDODataGridView;
            int id = NextId(table, "Id"), pdoId = NextId(table, "PDOId");
            if (send)
            {
                // The COB-ID comes from the new PDOId. For example, PDOId 3 gives 0x183, stored as
                // "183", with cycle "0" and the first sync mode.
                table.Rows.Add(id, pdoId, (0x180 + pdoId).ToString("X"), "0", SyncModes[0]);
            }
            else
            {
                // PDOId 3 gives 0x203, stored as "203".
                table.Rows.Add(id, pdoId, (0x200 + pdoId).ToString("X"));
            }
            // Selecting the new row switches the variable filter to it.
            grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[1];
            ShowPDOVariables();
        }

        //为所选PDO添加变量
        private void btnAddVar_Click(object sender, EventArgs e)
        {
            bool send = tabReport.SelectedTab == tabSend;
            DataGridView grid = send ? TPDODataGridView : RPDODataGridView;
            // Without a selected PDO, nothing is added and a warning is logged.
            if (!(grid.CurrentRow?.DataBoundItem is DataRowView pdo))
            {
                logger.Trace(LanguageManager.Instance.getLocaltionStr("Selectfirst"), TraceType.Warning);
                return;
            }
            DataTable table = send ? TPDOPTTable : RPDOPTTable;
            int id = NextId(table, "Id");
            // Defaults: name "Var" plus id, "2 Byte", holding register, slave "1", ABCD and an
            // empty bit offset.
            table.Rows.Add(id, pdo["PDOId"], "Var" + id, Units[2], "0", null, "0", send ? TRegisterTypes[2] : RRegisterTypes[1], "1", ByteOrders[0]);
        }

        //删除当前页的全部PDO和变量
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            bool send = tabReport.SelectedTab == tabSend;
            if (!ConfirmDelete())
            {
                return;
            }
            DeleteAllPDO(send ? TPDOTable : RPDOTable, send ? TPDOPTTable : RPDOPTTable);
            ShowPDOVariables();
        }

        private void DeleteAllPDO(DataTable pdoTable, DataTable varTable)
        {
            // Select returns an array of the current, non-deleted rows, so deleting inside the
            // loop is safe.
            foreach (DataRow pdo in pdoTable.Select())
            {
                DeletePDO(pdo, varTable);
            }
            // Variables not matched to any PDO are marked Deleted, so an upload sends DEL for
            // them.
            foreach (DataRow variable in varTable.Select())
            {
                variable.Delete();
            }
        }

        //从设备查询PDO表
        private async void btnModbusQuery_Click(object sender, EventArgs e)
        {
            // Ignored while a query, set or search is running.
            if (queryFlag || setFlag || isSearch)
            {
                return;
            }
            Cmd[] cmds = { Cmd.GETTPDO, Cmd.GETTPDOPT, Cmd.GETRPDO, Cmd.GETRPDOPT };
            if (ConnectConfig.Instance.Type == ConnectType.Serial)
            {
                // Over serial, the four plain queries replace the queue, and the timer handler is
                // called once so the first order goes out without waiting for a tick.
                queryFlag = true;
                OrderCmd.lisSendOrders.Clear();
                foreach (Cmd cmd in cmds)
                {
                    oc.AddQuery(cmd);
                }
                tmrSendTimer_Tick(null, null);
                return;
            }
            if (!CheckDevNotNull())
            {
                return;
            }
            queryFlag = true;
            // The connection is bound to the local address that discovered the device, at the
            // device's port.
            udpSocketDeviceManager.InitConnector(System.Net.IPAddress.Parse(CurrentDev.LocalIP), LocalPort, System.Net.IPAddress.Parse(CurrentDev.IP), CurrentDev.DevPort);
            NetRcv rcv = null;
            foreach (Cmd cmd in cmds)
            {
                rcv = oc.ParseQueryRcvData(await udpSocketDeviceManager.SendWaitRecv(oc.NetQuery(cmd), TimeSpan.FromSeconds(6), 3), cmd);
                if (rcv.orderStatus != orderStatus.OK)
                {
                    break;
                }
                // A table is cleared only after its count query has succeeded.
                PDOTableOf(cmd).Rows.Clear();
                // Pages hold ten lines. A count of 23 gives (23+9)/10 = 3 pages, and a count of 0
                // gives none.
                int pages = (int.Parse(rcv.paramData) + 9) / 10;
                for (int page = 1; page <= pages && rcv.orderStatus == orderStatus.OK; page++)
                {
                    // Each page is requested in set form. For example, page 2 sends "AT+CMD=2,10".
                    rcv = oc.ParseQueryRcvData(await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(cmd, page + ",10"), TimeSpan.FromSeconds(6), 3), cmd);
                    if (rcv.orderStatus == orderStatus.OK)
                    {
                        AddPDORows(cmd, rcv.paramData);
                    }
                }
                // The first failed count or page stops the remaining tables.
                if (rcv.orderStatus != orderStatus.OK)
                {
                    break;
                }
            }
            // Only a timeout shows the hint. Other failures just end the query.
            if (rcv.orderStatus == orderStatus.TimeOut)
            {
                TimeoutHint();
            }
            queryFlag = false;
        }

        /// <summary>
        /// 表的改动下发到设备：删除的行DEL，新增或修改的行ADD(同Id替换)
        /// </summary>
        private async Task PDOTableToDevice(DataTable table, Cmd addCmd, Cmd delCmd)
        {
            // A copy of the rows is walked, and rows are matched by state.
            foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
            {
                // If Id changed from 5 to 7, DEL 5 is sent, and then ADD is sent with the line for
                // Id 7.
                if (row.RowState == DataRowState.Deleted || (row.RowState == DataRowState.Modified && !Equals(row["Id", DataRowVersion.Original], row["Id"])))
                {
                    await SetPDORow(delCmd, row["Id", DataRowVersion.Original].ToString());
                }
                // A modified row with the same Id is sent as ADD alone, which replaces it on the
                // device.
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    await SetPDORow(addCmd, PDORowText(table, row));
                }
            }
            // Rows are accepted even when some sends failed; failures only raise SetErrParamNum.
            table.AcceptChanges();
        }

        private async Task SetPDORow(Cmd cmd, string value)
        {
            // Over serial, rows are only queued as set orders and are sent later by the send
            // timer.
            if (ConnectConfig.Instance.Type == ConnectType.Serial)
            {
                oc.AddSave(cmd, value);
                return;
            }
            NetRcv rcv = oc.ParseSetRcvData(await udpSocketDeviceManager.SendWaitRecv(oc.NetSet(cmd, value), TimeSpan.FromSeconds(6), 3));
            if (rcv.orderStatus != orderStatus.Success)
            {
                SetErrParamNum++;
            }
        }

        private Task TPDOTableToDevice()
        {
            return PDOTableToDevice(TPDOTable, Cmd.ADDTPDO, Cmd.DELTPDO);
        }

        private Task TPDOPTTableToDevice()
        {
            return PDOTableToDevice(TPDOPTTable, Cmd.ADDTPDOPT, Cmd.DELTPDOPT);
        }

        private Task RPDOTableToDevice()
        {
            return PDOTableToDevice(RPDOTable, Cmd.ADDRPDO, Cmd.DELRPDO);
        }

        private Task RPDOPTTableToDevice()
        {
            return PDOTableToDevice(RPDOPTTable, Cmd.ADDRPDOPT, Cmd.DELRPDOPT);
        }
        #endregion

        #region 导出、导入PDO表
        private void btnModbusExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "JSON (*.json)|*.json" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ExportPDOTables(dialog.FileName);
                }
            }
        }

        private void btnModbusImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "JSON (*.json)|*.json|*.*|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    ImportPDOTables(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// 四个表(不含已删除行)保存为JSON：{"TPDO":[...],"TPDOPT":[...],"RPDO":[...],"RPDOPT":[...]}
        /// </summary>
        internal void ExportPDOTables(string path)
        {
            // new DataView(t).ToTable() copies the current rows without deleted ones, keyed by
            // table names such as "TPDO".
            File.WriteAllText(path, JsonConvert.SerializeObject(PDOTables.ToDictionary(t => t.TableName, t => new DataView(t).ToTable()), Formatting.Indented));
            logger.Trace(LanguageManager.Instance.getLocaltionStr("SaveSuc") + " " + path);
        }

        /// <summary>
        /// 从JSON文件读取四个表；文件格式不符时拒绝，表保持不变
        /// </summary>
        internal void ImportPDOTables(string path)
        {
            Dictionary<string, DataTable> tables;
            try
            {
                // A missing table name makes the dictionary indexer throw, which the catch below
                // handles.
                tables = JsonConvert.DeserializeObject<Dictionary<string, DataTable>>(File.ReadAllText(path));
                foreach (DataTable table in PDOTables)
                {
                    DataTable source = tables[table.TableName];
                    // The column check runs only for tables with rows. Every local column must
                    // exist in the file, and extra columns are ignored.
                    if (source.Rows.Count > 0 && table.Columns.Cast<DataColumn>().Any(c => !source.Columns.Contains(c.ColumnName)))
                    {
                        throw new FormatException(table.TableName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any read, parse or format error is logged, and the method returns before any
                // table is touched.
                logger.Trace(LanguageManager.Instance.getLocaltionStr("MSG_CHECKED_FAILED") + " " + path + " " + ex.Message, TraceType.Warning);
                return;
            }
            // Existing rows become Deleted, or vanish if they were never accepted, so an upload
            // sends DEL for them.
            DeleteAllPDO(TPDOTable, TPDOPTTable);
            DeleteAllPDO(RPDOTable, RPDOPTTable);
            foreach (DataTable table in PDOTables)
            {
                foreach (DataRow row in tables[table.TableName].Rows)
                {
                    // Values are copied by column name, and the imported rows are in the Added
                    // state, so the next upload sends them as ADD.
                    table.Rows.Add(table.Columns.Cast<DataColumn>().Select(c => row[c.ColumnName]).ToArray());
                }
            }
            ShowPDOVariables();
        }
        #endregion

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
