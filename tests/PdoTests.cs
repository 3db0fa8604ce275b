// Jobs 17-20: PDO tables edited, written to the simulator, read back, exported and imported.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARAVAN;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    [Collection("device")]
    public class PdoTests
    {
        /// <summary>
        /// Every PDO grid is bound to a DataTable, which is reached through DataSource.
        /// </summary>
        static DataTable Table(FrmMain form, string grid) => (DataTable)Find<DataGridView>(form, grid).DataSource;

        /// <summary>
        /// DataTable.Select with no filter skips rows marked Deleted, so this counts what the user
        /// sees, unlike Rows.Count.
        /// </summary>
        static int Rows(FrmMain form, string grid) => Table(form, grid).Select().Length;

        static void ShowTab(FrmMain form, int report)
        {
            // Tab 2 of tabConn holds the PDO tables; report 0 works on the TPDO tables and report
            // 1 on the RPDO tables, as the counts checked below show.
            Find<TabControl>(form, "tabConn").SelectedIndex = 2;
            Find<TabControl>(form, "tabReport").SelectedIndex = report;
            Pump(200);
        }

        /// <summary>
        /// Each call adds one PDO and then that many variables: calls (0,2) and (0,1) give 2 TPDO
        /// rows and 3 TPDOPT rows.
        /// </summary>
        static void AddPdoWithVariables(FrmMain form, int report, int variables)
        {
            ShowTab(form, report);
            Find<Button>(form, "btnAddReport").PerformClick();
            for (int i = 0; i < variables; i++)
            {
                Find<Button>(form, "btnAddVar").PerformClick();
            }
        }

        static void SetAndReadAgain(FrmMain form)
        {
            // Counting SetSuc lines first makes the wait depend only on a new success line,
            // whatever earlier sets logged.
            int done = Lines(form, Text("SetSuc"));
            Item(form, "tsSetParam").PerformClick();
            Assert.True(WaitFor(() => Lines(form, Text("SetSuc")) > done, 30000));
            ClickCell(Find<DataGridView>(form, "dgv_devices"), 0, 0);
            Assert.True(Reads(form));
        }

        [Fact]
        public void AddedAndDeletedRowsAreWrittenToTheDeviceAndReadBack()
        {
            using (FrmMain form = PickedMain())
            try
            {
                Assert.True(Reads(form));
                ShowTab(form, 0);
                Answer(form, DialogResult.Yes);
                // Delete-all is confirmed with Yes and must empty both TPDO tables before rows are
                // added.
                Find<Button>(form, "btnDeleteAll").PerformClick();
                Assert.Equal(0, Rows(form, "TPDODataGridView") + Rows(form, "TPDOPTDataGridView"));
                AddPdoWithVariables(form, 0, 2);
                AddPdoWithVariables(form, 0, 1);
                AddPdoWithVariables(form, 1, 1);
                // The first variable's address is set straight in the table, and it must still be
                // 1F after the write and the read back.
                Table(form, "TPDOPTDataGridView").Select()[0]["RegisterAddr"] = "1F";
                SetAndReadAgain(form);
                Assert.Equal(2, Rows(form, "TPDODataGridView"));
                Assert.Equal(3, Rows(form, "TPDOPTDataGridView"));
                Assert.Equal(1, Rows(form, "RPDODataGridView"));
                Assert.Equal(1, Rows(form, "RPDOPTDataGridView"));
                Assert.Contains(Table(form, "TPDOPTDataGridView").Select(), r => (string)r["RegisterAddr"] == "1F");

                ShowTab(form, 0);
                DataGridView variables = Find<DataGridView>(form, "TPDOPTDataGridView");
                Answer(form, DialogResult.Yes);
                // Clicking the Delete column of the first variable, confirmed with Yes, takes the
                // variables from 3 to 2, and the device keeps 2 after the next set.
                ClickCell(variables, variables.Columns["Delete"].Index, 0);
                Assert.Equal(2, Rows(form, "TPDOPTDataGridView"));
                SetAndReadAgain(form);
                Assert.Equal(2, Rows(form, "TPDOPTDataGridView"));
            }
            finally
            {
                ResetDevice();
            }
        }

        [Fact]
        public void TablesExportedFromTheDeviceImportAndSetBackAndABadFileIsRefused()
        {
            using (FrmMain form = PickedMain())
            {
                Assert.True(Reads(form));
                // The tables are exported, imported and written back, then exported again; equal
                // file texts show the round trip changed nothing.
                string path = Path.GetTempFileName(), again = Path.GetTempFileName();
                form.ExportPDOTables(path);
                form.ImportPDOTables(path);
                SetAndReadAgain(form);
                Assert.DoesNotContain(Text("SetFail"), Log(form));
                form.ExportPDOTables(again);
                Assert.Equal(File.ReadAllText(path), File.ReadAllText(again));
                Assert.Equal(1, Rows(form, "TPDOPTDataGridView"));

                // A file that is not a table export must be refused with MSG_CHECKED_FAILED and
                // must leave the single variable row in place.
                File.WriteAllText(path, "not a table file");
                form.ImportPDOTables(path);
                Assert.True(Logs(form, Text("MSG_CHECKED_FAILED")));
                Assert.Equal(1, Rows(form, "TPDOPTDataGridView"));
            }
        }

        /// <summary>Types into a cell of the first row as a user does: the editing box shows "0x" and the value, then Enter.</summary>
        static object Edit(DataGridView grid, int column, Func<string, string> typing)
        {
            grid.CurrentCell = grid[column, 0];
            // BeginEdit(true) selects the cell's text, and the assertion fails if the cell cannot
            // be edited.
            Assert.True(grid.BeginEdit(true));
            grid.EditingControl.Text = typing(grid.EditingControl.Text);
            grid.EndEdit();
            return grid[column, 0].Value;
        }

        [Fact]
        public void HexCellsTakeOnlyZeroToFFFFAndBadValuesAreLogged()
        {
            using (FrmMain form = NewMain())
            {
                AddPdoWithVariables(form, 0, 1);
                DataGridView tpdopt = Find<DataGridView>(form, "TPDOPTDataGridView");
                // In column 6 the editor shows "0x" and the value; appending "xyz" is refused and
                // the cell keeps "0", while "0x1f" is stored as "1F".
                Assert.Equal("0", Edit(tpdopt, 6, shown => shown + "xyz"));
                Assert.Equal("1F", Edit(tpdopt, 6, shown => "0x1f"));
                DataGridView tpdo = Find<DataGridView>(form, "TPDODataGridView");
                // Column 2 of the TPDO grid keeps 181 after bad input and stores "1f" typed
                // without a prefix as "1F".
                Assert.Equal("181", Edit(tpdo, 2, shown => shown + "xyz"));
                Assert.Equal("1F", Edit(tpdo, 2, shown => "1f"));
                // OnDataError is protected, so it is invoked by reflection with a FormatException,
                // and the form must log that exception's message.
                typeof(DataGridView).GetMethod("OnDataError", Hidden)
                    .Invoke(tpdopt, new object[] { false, new DataGridViewDataErrorEventArgs(new FormatException("bad unit"), 3, 0, DataGridViewDataErrorContexts.Commit) });
                Assert.True(Logs(form, "bad unit"));
            }
        }

        [Fact]
        public void AddingAVariableWithoutAPdoSaysToPickOneFirst()
        {
            using (FrmMain form = NewMain())
            {
                // With no PDO row on the RPDO tab, adding a variable must log Selectfirst and add
                // nothing.
                ShowTab(form, 1);
                Find<Button>(form, "btnAddVar").PerformClick();
                Assert.True(Logs(form, Text("Selectfirst")));
                Assert.Equal(0, Rows(form, "RPDOPTDataGridView"));
            }
        }
    }
}
