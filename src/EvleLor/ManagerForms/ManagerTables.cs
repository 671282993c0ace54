using System;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace EvleLor.ManagerForms
{
    public partial class ManagerTables : Form
    {
        //max amount of records existing
        private int maxRecords;
        //records per table page
        private int recordPerPage;
        //keep track of how many pages there are; init is used as we start at 0
        private int maxPages = 1;
        //keep track of what page we are where; init is used as we start at 0
        private int currPage = 1;
        //track whether a table has been confirmed
        private bool hasSelected;
        //the filter for the sort and record columns
        private System.Collections.Generic.List<string> sortFilter = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> columnFilter = new System.Collections.Generic.List<string>();
        //track all the current table column names
        private System.Collections.Generic.List<string> colNames = new System.Collections.Generic.List<string>();

        public ManagerTables()
        {
            InitializeComponent();

            this.SelectTables();
            
            // Selecting "All" up front gives SelectedItem a value before GetRecordFilterCount
            // reads it.
            this.recordFilter_cbobx.SelectedIndex = 0;

        }

        private void menu_btn_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        // Determine the total record amount in a table, uses formula ((totalRecords - 1) / recordsPerPage) to get the last page index
        private void DetermineRecordAndPageCount(string tableName)
        {
            // Doubling backticks keeps the table name inside its quoted identifier.
            MySqlCommand command = RalviRen.DBUtils.GetCommand("SELECT COUNT(*) AS RecordCount FROM `" + tableName.Replace("`", "``") + "`");

            try
            {
                // The shared connection is opened and closed around each query, and also closed in
                // the catch, because the next query opens it again and opening an already open
                // connection throws.
                RalviRen.DBUtils.Connection.Open();

                using (MySqlDataReader countReader = command.ExecuteReader())
                {
                    while (countReader.Read())
                    {
                        this.maxRecords = RalviRen.MathUtils.ConvertToInt32(countReader["RecordCount"].ToString());

                        // With "All" (0 per page) or an empty table the division is skipped,
                        // leaving maxPages at the 0 set by Confirm, so there is a single page.
                        if (this.maxRecords > 0 && this.recordPerPage > 0)
                        {
                            // maxPages holds the zero-based index of the last page, not a count of
                            // pages. For example 25 records at 10 per page gives (25 - 1) / 10 =
                            // 2, shown as "Page x / 3".
                            this.maxPages = (this.maxRecords - 1) / this.recordPerPage;
                        }
                    }
                }

                RalviRen.DBUtils.Connection.Close();
            }
            catch (Exception error)
            {
                RalviRen.DBUtils.Connection.Close();
                System.Windows.Forms.MessageBox.Show(error.Message, "Select Record Count");
            }
        }

        private void SelectTables()
        {

            tables_lstbx.Items.Clear();

            MySqlCommand command = RalviRen.DBUtils.GetCommand("SHOW TABLES");

            try
            {
                RalviRen.DBUtils.Connection.Open();

                using (MySqlDataReader tableReader = command.ExecuteReader())
                {
                    while (tableReader.Read())
                    {
                        tables_lstbx.Items.Add(tableReader[0].ToString());
                    }
                }

                RalviRen.DBUtils.Connection.Close();

            } catch (Exception error)
            {
                RalviRen.DBUtils.Connection.Close();
                System.Windows.Forms.MessageBox.Show(error.Message, "Select Columns");
            }

        }

        private void SelectColumns(string tableName)
        {
            //clear the col name list
            this.colNames.Clear();

            //now let's get all the column names and store them in the list
            MySqlCommand command = RalviRen.DBUtils.GetCommand("SHOW COLUMNS FROM `" + tableName.Replace("`", "``") + "`");

            try
            {
                RalviRen.DBUtils.Connection.Open();

                using (MySqlDataReader tableReader = command.ExecuteReader())
                {
                    while (tableReader.Read())
                    {
                        this.colNames.Add(tableReader[0].ToString());
                    }
                }

                RalviRen.DBUtils.Connection.Close();

            }
            catch (Exception error)
            {
                RalviRen.DBUtils.Connection.Close();
                System.Windows.Forms.MessageBox.Show(error.Message, "Select Columns");
            }

        }

        private void SelectRecords(string tableName, string selectFilter = "", bool isLimit = false, int startRow = 0, int rowsToReturn = 0, string sortFilter = "", bool isAscend = false)
        {
            string query = "SELECT * FROM `" + tableName.Replace("`", "``") + "`";
            if (selectFilter != string.Empty)
            {
                query = "SELECT " + selectFilter + " FROM `" + tableName.Replace("`", "``") + "`";
            }

            if (sortFilter != string.Empty)
            {
                query += " ORDER BY " + sortFilter;
            }

            if (isLimit)
            {
                // MySQL LIMIT takes offset,count. The callers pass currPage * recordPerPage as the
                // offset, so page index 2 at 10 per page gives LIMIT 20,10.
                query += " LIMIT " + startRow + "," + rowsToReturn;
            }
            
            MySqlCommand command = RalviRen.DBUtils.GetCommand(query);

            try
            {
                RalviRen.DBUtils.Connection.Open();

                using (MySqlDataReader tableReader = command.ExecuteReader())
                {
                    while (tableReader.Read()) //add the record to the data grid view
                    {
                        // Users cannot add rows here, so the last row is the one just added and
                        // Count - 1 is its index.
                        this.table_dgv.Rows.Add();
                        int newIndex = this.table_dgv.Rows.Count - 1;
                        for (int i = 0; i < tableReader.VisibleFieldCount; i++)
                        {
                            // Cell i is filled from field i, so grid column i must be the i-th
                            // column the query returns. ColumnFilterString adds grid columns in
                            // the same order it writes them into the SELECT list.
                            this.table_dgv.Rows[newIndex].Cells[i].Value = tableReader[i];
                        }
                    }
                }

                RalviRen.DBUtils.Connection.Close();
            }
            catch (Exception error)
            {
                RalviRen.DBUtils.Connection.Close();
                System.Windows.Forms.MessageBox.Show(error.Message, "Select Columns");
            }

        }

        private int GetRecordFilterCount()
        {
            switch (this.recordFilter_cbobx.SelectedItem.ToString())
            {
                case "All":
                    // 0 means no LIMIT. Any other text falls back to it as well.
                    return 0;
                case "10":
                    return 10;
                case "25":
                    return 25;
                case "50":
                    return 50;
                case "100":
                    return 100;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Pages are stored zero-based and shown one-based: currPage 0 with maxPages 2 reads "Page
        /// 1 / 3".
        /// </summary>
        private void UpdateForm()
        {
            //set curr page textbox
            this.page_lbl.Text = "Page " + (this.currPage + 1) + " / " + (this.maxPages + 1);

            //set the total max record
            this.tRecords_lbl.Text = "Total Records: " + this.maxRecords;
        }

        private string ColumnFilterString()
        {
            string columnFilter = "";
            //now let's check if there's a cols filter
            if (this.columnFilter.Count > 0)
            {
                //now build the col filter string
                for (int i = 0; i < this.columnFilter.Count; i++)
                {
                    if (i > 0)
                    {
                        columnFilter += ",";
                    }
                    // Besides building the SELECT list this adds a grid column per entry, so grid
                    // columns must be cleared before every call or they pile up.
                    columnFilter += "`" + this.columnFilter[i].Replace("`", "``") + "`";

                    //add a new column to the grid
                    this.table_dgv.Columns.Add(this.columnFilter[i], this.columnFilter[i]);
                }
            } else if (this.columnFilter.Count == 0)
            {
                // With no column filter the query is SELECT *, and SHOW COLUMNS lists columns in
                // the table's own order, which is the order SELECT * returns them.
                for (int i = 0; i < this.colNames.Count; i++)
                {
                    //add a new column to the grid
                    this.table_dgv.Columns.Add(this.colNames[i], this.colNames[i]);
                }
            }

            return columnFilter;
        }

        private string SortFilterString()
        {
            string sortFilter = "";
            //now let's check if there's a sort filter
            for (int i = 0; i < this.sortFilter.Count; i++)
            {
                if (i > 0)
                {
                    sortFilter += ", ";
                }
                // One checkbox sets the direction for every sort column. Entries come in pick
                // order, so the first pick sorts first.
                sortFilter += "`" + this.sortFilter[i].Replace("`", "``") + "`";

                //add the ASC or DESC based on the checkbox
                if (asc_chkbx.Checked)
                {
                    sortFilter += " ASC";
                } else
                {
                    sortFilter += " DESC";
                }

            }

            return sortFilter;
        }


        private void confirm_btn_Click(object sender, EventArgs e)
        {
            // With no table selected nothing is reset and the grid keeps its rows.
            if(tables_lstbx.SelectedIndex == -1)
            {
                return;
            }

            this.hasSelected = true;

            //Reset the variables
            this.maxRecords = 0;
            // Reset to 0 so that if the count fails or per-page is "All", the label reads "Page 1
            // / 1" and next/last stay blocked.
            this.maxPages = 0;
            this.currPage = 0;
            // This must be set before DetermineRecordAndPageCount, which divides by it.
            this.recordPerPage = GetRecordFilterCount();

            // Clear the current datagrid
            this.table_dgv.Columns.Clear();
            this.table_dgv.Rows.Clear();

            string sortFilter = "";
            string columnFilter = "";

            //build the filter strings
            columnFilter = ColumnFilterString();
            sortFilter = SortFilterString();
            
            // Determine the max records in the selected table
            DetermineRecordAndPageCount(tables_lstbx.SelectedItem.ToString());

            // Per-page 0 loads every row on one page. The paging buttons then do nothing, since
            // currPage and maxPages are both 0.
            if (this.recordPerPage == 0) //get all the records as theres no filter for amount
            {
                SelectRecords(tables_lstbx.SelectedItem.ToString(), columnFilter, false, 0, 0, sortFilter, asc_chkbx.Checked);
            }
            else
            {
                
                SelectRecords(tables_lstbx.SelectedItem.ToString(), columnFilter, true, 0, this.recordPerPage, sortFilter, asc_chkbx.Checked);
            }


            // Update label counter
            UpdateForm();
        }

        private void first_btn_Click(object sender, EventArgs e)
        {
            // Nothing happens before a table is confirmed or when already on the first page.
            if (!this.hasSelected || this.currPage < 1)
            {
                return;
            }

            this.currPage = 0;

            // clear the current datagrid
            this.table_dgv.Rows.Clear();
            this.table_dgv.Columns.Clear();

            string sortFilter = "";
            string columnFilter = "";

            //build the filter strings
            columnFilter = ColumnFilterString();
            // Filters and sort direction are read again here, so changes made since Confirm apply
            // to this page too.
            sortFilter = SortFilterString();

            // get the records per page
            SelectRecords(tables_lstbx.SelectedItem.ToString(), columnFilter, true, this.currPage * this.recordPerPage, this.recordPerPage, sortFilter, asc_chkbx.Checked);


            // Update label counter
            UpdateForm();
        }

        private void prev_btn_Click(object sender, EventArgs e)
        {
            if (!this.hasSelected || this.currPage < 1)
            {
                return;
            }

            this.currPage--;

            // clear the current datagrid
            this.table_dgv.Rows.Clear();
            this.table_dgv.Columns.Clear();

            string sortFilter = "";
            string columnFilter = "";

            columnFilter = ColumnFilterString();
            sortFilter = SortFilterString();

            // get the records per page
            SelectRecords(tables_lstbx.SelectedItem.ToString(), columnFilter, true, this.currPage * this.recordPerPage, this.recordPerPage, sortFilter, asc_chkbx.Checked);


            //update label counter
            UpdateForm();
        }

        private void next_btn_Click(object sender, EventArgs e)
        {
            // This stops at the last page index, and always stops for "All", where maxPages is 0.
            if (!this.hasSelected || this.currPage >= this.maxPages)
            {
                return;
            }

            this.currPage++;

            // clear the current datagrid
            this.table_dgv.Rows.Clear();
            this.table_dgv.Columns.Clear();

            string sortFilter = "";
            string columnFilter = "";

            columnFilter = ColumnFilterString();
            sortFilter = SortFilterString();

            // get the records per page
            SelectRecords(tables_lstbx.SelectedItem.ToString(), columnFilter, true, this.currPage * this.recordPerPage, this.recordPerPage, sortFilter, asc_chkbx.Checked);


            //update label counter
            UpdateForm();
        }

        private void last_btn_Click(object sender, EventArgs e)
        {
            if (!this.hasSelected || this.currPage >= this.maxPages)
            {
                return;
            }

            // For 25 records at 10 per page this lands on index 2, giving LIMIT 20,10, which
            // returns the last 5 rows.
            this.currPage = maxPages;

            // clear the current datagrid
            this.table_dgv.Rows.Clear();
            this.table_dgv.Columns.Clear();

            string sortFilter = "";
            string columnFilter = "";

            columnFilter = ColumnFilterString();
            sortFilter = SortFilterString();

            // get the records per page
            SelectRecords(tables_lstbx.SelectedItem.ToString(), columnFilter, true, this.currPage * this.recordPerPage, this.recordPerPage, sortFilter, asc_chkbx.Checked);


            //update label counter
            UpdateForm();
        }

        private void tables_lstbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.tables_lstbx.SelectedIndex == -1)
            {
                return;
            }

            // The paging buttons wait for this table to be confirmed, since the page counts belong
            // to the last confirmed one.
            this.hasSelected = false;

            //get the column names for the table selected
            this.SelectColumns(this.tables_lstbx.SelectedItem.ToString());
            //clear the sort and filter selections
            this.filter_lstbx1.Items.Clear();
            this.sort_lstbx1.Items.Clear();

            // Column picks from the previous table are dropped, since its names need not exist in
            // the new one.
            this.sortFilter.Clear();
            this.columnFilter.Clear();

            foreach (string colName in this.colNames)
            {
                this.filter_lstbx1.Items.Add(colName);
                this.sort_lstbx1.Items.Add(colName);
            }
        }

        private void filter_lstbx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignore events while the list is empty, as when it is cleared for a newly chosen
            // table.
            if (this.filter_lstbx1.Items.Count == 0)
            {
                return;
            }

            //check for unselected items, remove them
            for (int i = this.columnFilter.Count - 1; i >= 0; i--)
            {
                // Going from the end lets RemoveAt run without shifting entries not yet checked.
                if (this.filter_lstbx1.SelectedItems.IndexOf(this.columnFilter[i]) == -1) //does not exist, remove it
                {
                    this.columnFilter.RemoveAt(i);
                }
            }

            // Deselected columns were dropped and new ones are appended, so the list keeps the
            // order columns were picked in, and that becomes the SELECT and grid column order. The
            // IndexOf check keeps each column in the list once.
            foreach (string colName in this.filter_lstbx1.SelectedItems)
            {
                if(this.columnFilter.IndexOf(colName) == -1)
                {
                    this.columnFilter.Add(colName);
                }
            }

        }

        private void sort_lstbx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.sort_lstbx1.Items.Count == 0)
            {
                return;
            }

            //check for unselected items, remove them
            for (int i = this.sortFilter.Count - 1; i >= 0; i--)
            {
                if (this.sort_lstbx1.SelectedItems.IndexOf(this.sortFilter[i]) == -1) //does not exist, remove it
                {
                    this.sortFilter.RemoveAt(i);
                }
            }

            // As with the column filter, the list keeps pick order, which sets the ORDER BY
            // precedence.
            foreach (string colName in this.sort_lstbx1.SelectedItems)
            {
                if (this.sortFilter.IndexOf(colName) == -1)
                {
                    this.sortFilter.Add(colName);
                }
            }
        }

        // Clear Filters
        private void filterClear_btn_Click(object sender, EventArgs e)
        {
            this.columnFilter.Clear();

            for(int i = 0; i < this.filter_lstbx1.Items.Count; i++)
            {
                filter_lstbx1.SetSelected(i, false);
            }
        }

        // Clear Sorts
        private void sortClear_btn_Click(object sender, EventArgs e)
        {
            this.sortFilter.Clear();

            for (int i = 0; i < this.sort_lstbx1.Items.Count; i++)
            {
                this.sort_lstbx1.SetSelected(i, false);
            }
        }

        // Select All Filters
        private void filterAll_btn_Click(object sender, EventArgs e)
        {
            // Clear the current filter
            this.columnFilter.Clear();

            // Loop through all the items in the filter list and select them
            for (int i = 0; i < this.filter_lstbx1.Items.Count; i++)
            {
                // The list was cleared first. Each SetSelected raises SelectedIndexChanged, whose
                // handler adds the selected columns back.
                this.filter_lstbx1.SetSelected(i, true);
            }
        }

        private void update_ny_btn_Click(object sender, EventArgs e)
        {
            // Only Yes goes on to the rollover.
            if (MessageBox.Show("The following procedures will be executed to ensure the current database is updated and backed up properly. \n\nPlease make sure the following prerequisites are completed before processing: \n1) No other users (except yourself) should be signed into the software \n2) The online database will not be modified/updated until this process is complete \n3) Notify Brightfield Services that the database will begin the update process \n\nDo you want to continue?", "UPDATE DATABASE TO NEXT YEAR", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return;
            }

            RalviRen.DBUtils.UpdateDatabaseToNextYear();

        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            // The year rollover button starts hidden, and double-clicking the header picture
            // toggles it.
            this.update_ny_btn.Visible = !this.update_ny_btn.Visible;
        }

        private void table_dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Build a custom right click menu
                ContextMenuStrip strip = new ContextMenuStrip
                {
                    Items = {
                    "Copy"
                    }
                };

                // Add actions to the menu
                
                // Copy
                strip.Items[0].Click += CopyAction;

                // Select ALL
                strip.Items.Add("Select All");
                // Handlers are bound by index, so Copy must stay at 0 and Select All at 1.
                strip.Items[1].Click += SelectAction;

                // The menu is released once it closes, after its item's handler has run.
                strip.Closed += (s, a) => this.BeginInvoke(new Action(strip.Dispose));

                // Display the custom menu to the user, and use their clicked position as the top left corner
                strip.Show(Control.MousePosition);
            }
        }

        private void CopyAction(object sender, EventArgs e)
        {
            // With no cell selected there is nothing to copy.
            DataObject content = this.table_dgv.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetDataObject(content);
            }
        }

        private void SelectAction(object sender, EventArgs e)
        {
            this.table_dgv.SelectAll();
        }

    }
}
