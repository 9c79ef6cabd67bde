/*
 * A Silverlight user control that wraps a C1 data grid, builds its columns from a list of column
 * descriptions, shows a row source in it and keeps the user's sorting and grouping across reloads.
 * SetDataGridProperties rebuilds the columns through AddGridDataColumns and GetDataGridColumnType,
 * binds the rows, then reapplies the grouping and sorting that the SortChanging and GroupChanging
 * handlers saved in two fields. Each column's Tag carries its FilterType, which the FilterOpened
 * handler reads to decide which entries the filter popup keeps and to fill its pick lists. On the
 * grid's Loaded event the visual tree is searched for header buttons and a filter checkbox, and
 * export, print and filter toggling are wired to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using IxtaVel.Common;

using C1.Silverlight.DataGrid;
using System.IO;
using System.Windows.Printing;
using System.Xml.Linq;
using System.Windows.Data;
using C1.Silverlight.DataGrid.Filters;
using FilterType = IxtaVel.Common.FilterType;

namespace IxtaVel.PG.CustomControls
{
    public partial class FTReportsGrid : UserControl
    {
        /// <summary>
        /// Column descriptions from the last SetDataGridProperties call; AddGridDataColumns
        /// enumerates them as GridDataColumn items.
        /// </summary>
        System.Collections.IEnumerable dataColumnList;
        /// <summary>
        /// The "TBData" row source from the last SetDataGridProperties call, the same object that
        /// is given to the grid as ItemsSource.
        /// </summary>
        System.Collections.IEnumerable dataCollections;
        /// <summary>
        /// Grouping taken from the last GroupChanging event; null until grouping first changes, and
        /// replayed onto the rebuilt columns by SetDataGridProperties on every later load.
        /// </summary>
        DataGridColumnValue<DataGridSortDirection>[] dgcPrevGroupedColumns;
        /// <summary>
        /// Sorting taken from the last SortChanging event; like the grouping, it stays null until
        /// sorting first changes and is replayed by SetDataGridProperties.
        /// </summary>
        DataGridColumnValue<DataGridSortDirection>[] dgcPrevSortedColumns;
        private string _SelectedSegmentId;

        /// <summary>
        /// Holds the code that SetSelectedSegement picks from a segment number and an instrument
        /// name; it keeps its old value when no case matches.
        /// </summary>
        public string SelectedSegmentId
        {
            get { return _SelectedSegmentId; }
            set { _SelectedSegmentId = value; }
        }

        /// <summary>
        /// Working copy of the filter popup's entries, refilled each time a popup opens. The loops
        /// in c1DGReports_FilterOpened walk this copy while they remove entries from the popup's
        /// own Items, which they could not do while enumerating Items itself.
        /// </summary>
        List<IDataGridFilterUnity> lstFilterUnity = new List<IDataGridFilterUnity>();

        public FTReportsGrid()
        {
            InitializeComponent();

            // Each handler is attached once here, for the life of the control. The header buttons
            // sit inside the grid template and cannot be reached yet, so they are wired later from
            // the Loaded handler.
            this.c1DGReports.FilterOpened += new EventHandler<DataGridColumnValueEventArgs<IDataGridFilter>>(c1DGReports_FilterOpened);
            this.c1DGReports.SortChanging += new EventHandler<DataGridSortChangingEventArgs>(c1DGReports_SortChanging);
            this.c1DGReports.GroupChanging += new EventHandler<DataGridGroupChangingEventArgs>(c1DGReports_GroupChanging);
            this.c1DGReports.FilterChanging += new EventHandler<DataGridFilterChangingEventArgs>(c1DGReports_FilterChanging);
            this.c1DGReports.LoadedColumnHeaderPresenter += new EventHandler<DataGridColumnEventArgs>(c1DGReports_LoadedColumnHeaderPresenter);
            this.c1DGReports.Loaded += new RoutedEventHandler(c1DGReports_Loaded);
        }

        public void Setkl() 
        { 
        }

        /// <summary>
        /// Lines each column header up with its cells. Bound columns copy the alignment that
        /// GetDataGridColumnType gave the column; for example, ID "8" is right-aligned, so its
        /// header is right-aligned too. Any other column gets a centred header. Nothing happens
        /// when the column or its header presenter is null.
        /// </summary>
        void c1DGReports_LoadedColumnHeaderPresenter(object sender, DataGridColumnEventArgs e)
        {

            var col = e.Column;
            DataGridColumnHeaderPresenter dcp;
            if (col != null && col.HeaderPresenter != null && col is C1.Silverlight.DataGrid.DataGridBoundColumn)
            {

                dcp = col.HeaderPresenter;
                dcp.HorizontalAlignment = col.HorizontalAlignment;
                dcp.VerticalAlignment = col.VerticalAlignment;

            }
            else if (col != null && col.HeaderPresenter != null && col is C1.Silverlight.DataGrid.DataGridBoundColumn == false)
            {
                dcp = col.HeaderPresenter;

                dcp.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                dcp.VerticalAlignment = col.VerticalAlignment;
            }
        }

        /// <summary>
        /// Trims the filter popup of a column to the entries that suit its data type and
        /// FilterType, and loads fresh choices into its pick lists. Any failure, such as a popup
        /// content that is not a DataGridFilterList or a column Tag that is not a FilterType, is
        /// logged, and the remaining steps, the styling included, are skipped.
        /// </summary>
        void c1DGReports_FilterOpened(object sender, DataGridColumnValueEventArgs<IDataGridFilter> e)
        {
            
            if (e.Column == null)
            {
                return;
            }

            try
            {

                DataGridColumn column = e.Column;
                // The column's own filter; its InnerControl is what the Default branch adds back
                // in place of the multi-line entries.
                DataGridFilter filter = (DataGridFilter)column.Filter;

                var fc = e.Value as DataGridContentFilter;
                DataGridFilterList lstBox = fc.Content as DataGridFilterList;

                // AddGridDataColumns stores column.FilterType in Tag. Unboxing throws for a column
                // whose Tag is null or of another type, and the catch below logs that.
                FilterType columnFilterType = (FilterType)e.Column.Tag;
                lstFilterUnity.Clear();
                // Copies the popup's current entries before any removal, so the loops below can
                // take entries out of lstBox.Items safely.
                lstFilterUnity.AddRange(lstBox.Items);
                // Default: the popup keeps only the filter kind that matches the column class. The
                // class checks are separate ifs, not else-ifs, so each one that matches runs.
                if (columnFilterType == FilterType.Default)
                {
                    if (e.Column is DataGridNumericColumn)
                    {

                        // Every entry that is not a DataGridNumericFilter is removed. When the
                        // multi-line numeric entry is reached, the column filter's inner control,
                        // cast to DataGridNumericFilter, is appended to the list; the cast throws
                        // and is logged if the inner control is of another kind.
                        foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                        {
                            if (!(filterUnity is DataGridNumericFilter))
                                lstBox.Items.Remove(filterUnity);
                            if (filterUnity is C1.Silverlight.DataGrid.Filters.DataGridMultiLineNumericFilter)
                            {
                                DataGridNumericFilter numericFilter = (DataGridNumericFilter)filter.InnerControl;

                                lstBox.Items.Add(numericFilter);
                            }

                        }
                    }

                    if (e.Column is DataGridTextColumn)
                    {

                        // Same trimming for text columns: only DataGridTextFilter entries stay,
                        // and the inner control is appended when the multi-line text entry is met.
                        foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                        {
                            if (!(filterUnity is DataGridTextFilter))
                                lstBox.Items.Remove(filterUnity);
                            if (filterUnity is C1.Silverlight.DataGrid.Filters.DataGridMultiLineTextFilter)
                            {
                                DataGridTextFilter textFilter = (DataGridTextFilter)filter.InnerControl;
                                lstBox.Items.Add(textFilter);
                            }


                        }

                    }

                    if (e.Column is DataGridTemplateColumn)
                    {

                        // Template columns are treated like text columns, keeping text filters and
                        // appending the inner control as a DataGridTextFilter.
                        foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                        {
                            if (!(filterUnity is DataGridTextFilter))
                                lstBox.Items.Remove(filterUnity);
                            if (filterUnity is C1.Silverlight.DataGrid.Filters.DataGridMultiLineTextFilter)
                            {
                                DataGridTextFilter textFilter = (DataGridTextFilter)filter.InnerControl;
                                lstBox.Items.Add(textFilter);
                            }
                        }

                    }

                    if (e.Column is DataGridComboBoxColumn)
                    {
                        // Combo box columns keep only DataGridComboBoxTextFilter entries, and
                        // nothing is added back.
                        foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                        {
                            if (!(filterUnity is DataGridComboBoxTextFilter))
                                lstBox.Items.Remove(filterUnity);

                        }

                    }

                    if (e.Column is DataGridDateTimeColumn)
                    {

                        // Date columns keep only DataGridDateTimeFilter entries, and the inner
                        // control is appended when the multi-line date entry is met.
                        foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                        {
                            if (!(filterUnity is DataGridDateTimeFilter))
                                lstBox.Items.Remove(filterUnity);

                            if (filterUnity is C1.Silverlight.DataGrid.Filters.DataGridMultiLineDateTimeFilter)
                            {
                                DataGridDateTimeFilter DateTimeFilter = (DataGridDateTimeFilter)filter.InnerControl;
                                lstBox.Items.Add(DateTimeFilter);
                            }

                        }

                    }
                }
                else if (columnFilterType == FilterType.Auto)
                {
                    // Auto columns keep only the multi-value (pick-list) filter, and its list is
                    // refilled on every opening, so the choices follow the current data.
                    foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                    {
                        if (!(filterUnity is DataGridMultiValueFilter))
                        {
                            lstBox.Items.Remove(filterUnity);
                        }
                        else
                        {
                            GetFilteredSource(e.Column, (DataGridMultiValueFilter)filterUnity);
                        }


                    }
                }
                else//NonAuto
                {
                    // Any other FilterType keeps every entry except, on numeric columns, the text
                    // and multi-line text entries. Each multi-value entry that is left has its
                    // choices rebuilt.
                    if (e.Column is DataGridNumericColumn)
                    {

                        foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                        {
                            if (filterUnity is DataGridTextFilter || filterUnity is C1.Silverlight.DataGrid.Filters.DataGridMultiLineTextFilter)
                                lstBox.Items.Remove(filterUnity);

                        }
                    }
                    foreach (IDataGridFilterUnity filterUnity in lstFilterUnity)
                    {
                        if (filterUnity is DataGridMultiValueFilter)
                        {
                            GetFilteredSource(e.Column, (DataGridMultiValueFilter)filterUnity);
                        }

                    }
                }
                // A dark popup: an opaque charcoal background, also used for the list, with a
                // partly transparent grey one-pixel border.
                fc.Background = new SolidColorBrush(Color.FromArgb(255, 34, 34, 34));
                fc.BorderBrush = new SolidColorBrush(Color.FromArgb(159, 159, 159, 159));
                fc.BorderThickness = new Thickness(1);
                lstBox.Background = new SolidColorBrush(Color.FromArgb(255, 34, 34, 34));
              
            }
            catch (Exception ex)
            {
                // The error is only logged; the popup still opens with whatever changes were made
                // before the failure.
                LogManager.WriteErrorLog("FTReportsGrid.xaml.cs", "c1DGReports_FilterOpened", ex);
            }
        }

        /// <summary>
        /// Points a pick-list filter at fresh items from ReportFilterHelper.AutoFilter for the
        /// column. Each item must expose a Key property, which is shown in the list, and a Value
        /// property, which is the value matched.
        /// </summary>
        private void GetFilteredSource(DataGridColumn boundColumn, DataGridMultiValueFilter multiValueFilter)
        {
            multiValueFilter.ItemsSource = ReportFilterHelper.AutoFilter(boundColumn);
            multiValueFilter.DisplayMemberPath = "Key";
            multiValueFilter.ValueMemberPath = "Value";
        }

        /// <summary>
        /// Loads a new set of columns and rows into the grid. The dictionary must contain a
        /// "TBData" entry, or the first lookup throws KeyNotFoundException before anything changes.
        /// Columns are rebuilt before the row source is set, and the saved grouping and sorting are
        /// applied after both, then a layout pass runs.
        /// </summary>
        public void SetDataGridProperties(List<GridDataColumn> dataColumnsList, Dictionary<string, System.Collections.IEnumerable> BindableDataSources)
        {
            dataCollections = BindableDataSources["TBData"];
            dataColumnList = dataColumnsList;
            this.AddGridDataColumns();
            this.c1DGReports.ItemsSource = BindableDataSources["TBData"];


            // The saved grouping and sorting come from the Changing events, so they hold the
            // columns of the earlier load, which AddGridDataColumns has replaced; they are applied
            // to the new columns of the same names.
            if (dgcPrevGroupedColumns != null)
            {
                this.c1DGReports.GroupBy(ToCurrentColumns(dgcPrevGroupedColumns));
            }

            if (dgcPrevSortedColumns != null)
            {
                this.c1DGReports.SortBy(ToCurrentColumns(dgcPrevSortedColumns));
            }

            this.c1DGReports.UpdateLayout();

        }

        /// <summary>
        /// The saved columns and directions, each column replaced by the grid's column of the same
        /// name; a column that the grid no longer has is left out.
        /// </summary>
        private DataGridColumnValue<DataGridSortDirection>[] ToCurrentColumns(DataGridColumnValue<DataGridSortDirection>[] dgcColumns)
        {
            // Columns are matched by Name, which AddGridDataColumns sets from ModifiedName. For
            // example, if the saved sorting is Amount ascending and Gone descending and the grid
            // now has only Amount, the result is a single entry: the current Amount column,
            // ascending. An input of only missing columns gives an empty array.
            return dgcColumns.Where(c => this.c1DGReports.Columns.Contains(c.Column.Name))
                .Select(c => new DataGridColumnValue<DataGridSortDirection>(this.c1DGReports.Columns[c.Column.Name], c.Value)).ToArray();
        }

        /// <summary>
        /// FilterChecked stays null until SetDataGridHeaderControls has found the checkbox, hence
        /// the guard.
        /// </summary>
        public void HideGridHeaderControls()
        {
            if (this.FilterChecked != null)
                this.FilterChecked.Visibility = System.Windows.Visibility.Collapsed;

        }




        ///// <summary>
        ///// Function to manupulate the header controls as per requirement.
        ///// </summary>
        public void SetDataGridHeaderControls()
        {
            // The header buttons live inside the grid's template, so they can be reached only by
            // walking the visual tree after the grid has loaded. Silverlight may raise Loaded before
            // it applies templates, so a layout pass is run first. Each button is looked up by name
            // and left null when the template does not contain it.
            c1DGReports.UpdateLayout();
            // The query is lazy, so each Where below walks the whole visual tree again.
            var allVisuals = GetVisuals(c1DGReports).OfType<Button>();

            //Export to Excel
            if (allVisuals.Where(x => x.Name == "btnExportToExcel").Count() > 0)
            {
                ExportToExcelButton = allVisuals.Where(x => x.Name == "btnExportToExcel").First();
                // This runs on every Loaded event, and Loaded can fire more than once, so each
                // Click handler is detached before it is attached, and export or print runs once.
                ExportToExcelButton.Click -= new RoutedEventHandler(ExportToExcelButton_Click);
                ExportToExcelButton.Click += new RoutedEventHandler(ExportToExcelButton_Click);
            }

            //Cancel Selected
            if (allVisuals.Where(x => x.Name == "btnCancelSelected").Count() > 0)
            {
                // The cancel button is only looked up and collapsed; no Click handler is attached
                // to it here.
                CancelSelectedButton = allVisuals.Where(x => x.Name == "btnCancelSelected").First();
                CancelSelectedButton.Visibility = System.Windows.Visibility.Collapsed;
            }

            //Print
            if (allVisuals.Where(x => x.Name == "btnPrint").Count() > 0)
            {
                // Print is wired in the same detach-then-attach way as export, so repeated Loaded
                // events leave one handler.
                PrintButton = allVisuals.Where(x => x.Name == "btnPrint").First();
                PrintButton.Click -= new RoutedEventHandler(PrintButton_Click);
                PrintButton.Click += new RoutedEventHandler(PrintButton_Click);
            }

            //Refresh
            if (allVisuals.Where(x => x.Name == "btnRefresh").Count() > 0)
            {
                // The refresh button is only stored in its property; no Click handler is attached
                // to it here.
                RefreshButton = allVisuals.Where(x => x.Name == "btnRefresh").First();
            }
            var allCheckBoxes = GetVisuals(this.c1DGReports).OfType<CheckBox>();
            //Filter Checked
            if (allCheckBoxes.Where(x => x.Name == "chkFilter").Count() > 0)
            {
                // The handler is attached to Click, not to Checked, so it runs on every click and
                // reads IsChecked to see which way the box went.
                FilterChecked = allCheckBoxes.Where(x => x.Name == "chkFilter").First();
                FilterChecked.Click -= new RoutedEventHandler(FilterChecked_Checked);
                FilterChecked.Click += new RoutedEventHandler(FilterChecked_Checked);
            }


        }

        ///// <summary>
        ///// Function to add the columns for the grid
        ///// </summary>
        private void AddGridDataColumns()
        {
            // Columns named "CancelledChecks" or "ModifyLinks" survive the rebuild: they are saved
            // before Clear and added back first, so they come before the data columns.
            // GetDataGridColumnType returns null for the ID "ModifyLinks", so a description with
            // that ID adds nothing and the kept column stands.
            List<DataGridColumn> ExistingCoulumnsList = this.c1DGReports.Columns.Where(x => x.Name == "CancelledChecks" || x.Name == "ModifyLinks").ToList();

            this.c1DGReports.Columns.Clear();

            foreach (DataGridColumn ExistingColumn in ExistingCoulumnsList)
            {
                this.c1DGReports.Columns.Add(ExistingColumn);
            }

            DataGridColumn dataGridColumn;

            // Each description becomes one grid column. Bound columns bind, sort and filter on
            // ModifiedName and show ActualName as header; the FilterType goes into Tag for the
            // filter popup. A later description whose ModifiedName is already in the grid is
            // skipped, so the first column with a given name wins.
            foreach (GridDataColumn column in this.dataColumnList)
            {
                dataGridColumn = GetDataGridColumnType(column);
                if (dataGridColumn != null && dataGridColumn is DataGridBoundColumn)
                {
                    DataGridBoundColumn boundColumn = dataGridColumn as DataGridBoundColumn;
                    boundColumn.Name = column.ModifiedName;
                    boundColumn.Tag = column.FilterType;
                    boundColumn.Binding = new Binding(column.ModifiedName);
                    boundColumn.Header = column.ActualName;
                    boundColumn.SortMemberPath = column.ModifiedName;
                    boundColumn.CanUserFilter = column.Filterable;
                    boundColumn.FilterMemberPath = column.ModifiedName;
                    // For IDs "424" and "5000" the description's visibility is used only while the
                    // ConfigManager.CONST_SOR_ALLOWED setting equals "ON"; otherwise these columns
                    // are collapsed.
                    if (column.ID == "424" || column.ID == "5000")
                    {
                        if (ConfigManager.CONST_SOR_ALLOWED == "ON")
                            boundColumn.Visibility = column.Visible;
                        else
                            boundColumn.Visibility = Visibility.Collapsed;
                    }
                    else
                        boundColumn.Visibility = column.Visible;
                    if (!this.c1DGReports.Columns.Contains(boundColumn.Name))
                        this.c1DGReports.Columns.Add(boundColumn);
                }
                else
                    if (dataGridColumn != null && dataGridColumn is DataGridTemplateColumn)
                {
                    DataGridTemplateColumn templateColumn = dataGridColumn as DataGridTemplateColumn;
                    templateColumn.Tag = column.FilterType;
                    templateColumn.Name = column.ModifiedName;
                    templateColumn.Header = column.ActualName;
                    templateColumn.CanUserSort = column.Sortable;
                    templateColumn.SortMemberPath = column.ModifiedName;
                    templateColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                    templateColumn.CanUserFilter = column.Filterable;
                    templateColumn.FilterMemberPath = column.ModifiedName;
                    templateColumn.Visibility = column.Visible;

                    if (!this.c1DGReports.Columns.Contains(templateColumn.Name))
                        this.c1DGReports.Columns.Add(templateColumn);
                }
            }
        }

        /// <summary>
        /// Builds the distinct string values of one property across the items, in order of first
        /// appearance. The getter is found by reflection under the name "get_" plus propertyName,
        /// and Convert.ToString turns a null value into an empty string. Items "A", "B", "A" give
        /// ["A", "B"]; an empty source gives an empty list. If an item has no such getter,
        /// GetMethod returns null and the Invoke call throws. Each Contains check scans the list,
        /// so the cost grows with the square of the distinct count.
        /// </summary>
        private List<string> GetDistinctList(System.Collections.IEnumerable list, string propertyName)
        {
            List<string> distinctList = new List<string>();
            IEnumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var value = Convert.ToString(enumerator.Current.GetType().GetMethod("get_" + propertyName).Invoke(enumerator.Current, null));
                if (!distinctList.Contains(value))
                {
                    distinctList.Add(value);
                }
            }
            return distinctList;
        }


        ///// <summary>
        ///// Returns a data grid column type
        ///// </summary>
        ///// <param name="name"></param>
        ///// <returns></returns>
        private DataGridColumn GetDataGridColumnType(GridDataColumn column)
        {
            // Picks the column class, alignment and sortability from column.ID, which holds either
            // a numeric code or header text. Matching is exact and case-sensitive, which is why
            // "Scrip code" and "Scrip Code" are both listed. For example, ID "34" gives a
            // right-aligned text column that cannot be sorted, while an ID that no case lists
            // gives a plain text column with the grid's defaults. For bound columns the
            // CanUserSort chosen here is kept, because AddGridDataColumns does not set it for
            // them.
            DataGridColumn gridColumn;
            switch (column.ID)
            {
                case "1":
                case "11":
                case "19":
                case "43":
                case "31":
                case "32":
                case "368":
                case "903":
                case "904":
                case "430":
                case "5000":
                case "5040":
                case "383":
                case "28":
                    // Left-aligned text columns; sorting stays at the column default.
                    gridColumn = new DataGridTextColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    break;
                case "20":
                    gridColumn = new DataGridComboBoxColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    break;
                case "Prev.Close":
                    gridColumn = new DataGridTextColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    break;
                case "34":
                    gridColumn = new DataGridTextColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    gridColumn.CanUserSort = false;
                    break;
                case "993":
                case "995":
                case "998":
                case "254":
                case "21":
                case "25":
                case "71":
                case "18":
                case "901":
                case "991":
                case "LTP":
                case "Close Price":
                case "% Change":
                case "Total Traded Value":
                case "Prev. Close":
                case "Capitalization (in Lacs)":
                case "Volume (in 000's)":
                case "Value (in Lacs)":
                    gridColumn = new DataGridTextColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    gridColumn.CanUserSort = false;
                    break;
                case "Date & Time":
                case "Ex.Ord.No.":
                case "Price":
                case "Messages":

                    gridColumn = new DataGridTextColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    gridColumn.CanUserSort = false;
                    break;
                case "Current":
                case "Capitalization(in Lacs)":
                case "IP Address":
                case "Member Id":
                case "Scrip code":
                case "Scrip Code":
                case "Time":
                case "NSE EQ":
                case "NSE DERV":
                case "BSE EQ":
                case "BSE DERV":
                case "MCX FUTURES":
                case "NCDEX FUTURES":
                case "MCXSX CURR":
                case "Deposit":
                case "Gross Exposure":
                case "Net Purchase":
                case "Net Sale Exposure":
                case "Net Position":
                case "Turnover":
                case "Margin":
                case "MTM":
                case "Net Qty":
                case "Single Tran. Qty":
                case "Single Tran. Val":
                case "ExpiryDate":
                case "Lot Size":
                case "Initial Margin Long":
                case "Initial Margin Short":
                case "Initial Margin % Long":
                case "Initial Margin % Short":
                case "Exposure Margin %":
                case "Total Margin % Long":
                case "Total Margin % Short":
                case "Total Margin Long":
                case "Total Margin Short":
                case "Total Future Value Long":
                case "Total Future Value Short":
                case "Special Long Margin":
                case "Special Short Margin":
                case "Special Long Margin %":
                case "Special Short Margin %":
                case "Exposure Buy Margin":
                case "Exposure Sell Margin":
                case "Exposure Buy Margin %":
                case "Exposure Sell Margin %":

                case "NSEL EQ":
                case "NMCE FUTURES":                                                          
                    

                    // No alignment is set for this group, so these text columns use the default
                    // and only sorting is turned off.
                    gridColumn = new DataGridTextColumn();
                    gridColumn.CanUserSort = false;

                    break;

                case "8":

                    // The one ID that gets the custom numeric column class: right-aligned and
                    // sortable.
                    gridColumn = new DataGridCustomNumericColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    gridColumn.CanUserSort = true;

                    break;




                case "7":
                case "12":
                case "13":
                case "250":
                case "424":
                case "Total Traded Quantity":
                case "Total Traded Qty":                
                case "6":
                case "14":
                case "15":
                case "997":
                case "994":
                case "996":
                case "Open":
                case "High":
                case "Low":
                case "Close":
                case "ATP":

                case "nAmount":
                case "Amount":
                case "DP Collateral Qty":
                case "POOL Collateral Qty":
                case "Collateral Price":
                case "Collateral Value":
                case "SAR Collateral Qty":
                case "SAR Security Collateral":
                case "Total Security Collateral":
                case "Avg Hair Cut %":
                case "DP Collateral HairCut %":
                case "SAR Collateral Haircut %":
                case "CFS Haircut %":
                case "POOL Collateral Haircut %":
                case "DP CFS Qty":
                case "POOL CFS Qty":
                case "SAR CFS Qty":
                case "CFS Value":
                    // Numeric columns, right-aligned and sortable; these take the numeric filter
                    // path in c1DGReports_FilterOpened.
                    gridColumn = new DataGridNumericColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    gridColumn.CanUserSort = true;
                    break;
                case "Tr.No.":
                case "Qty.":
                case "Ord.No.":

                    gridColumn = new DataGridNumericColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    gridColumn.CanUserSort = false;
                    break;
                case "2":
                    // These three IDs get template columns with no cell template set here.
                    gridColumn = new DataGridTemplateColumn();
                    break;
                case "5":
                    gridColumn = new DataGridTemplateColumn();
                    break;

                case "999":
                    gridColumn = new DataGridTemplateColumn();
                    break;

                case "992":
                    DataGridTemplateColumn refreshColumn = new DataGridTemplateColumn();
                    // The cell template comes from the control's resources; the as-cast leaves it
                    // null when the resource is missing or is not a DataTemplate.
                    refreshColumn.CellTemplate = Resources["RefreshLinkTemplate"] as System.Windows.DataTemplate;
                    gridColumn = refreshColumn;
                    break;
                case "900900":
                    DataGridTemplateColumn actionColumn = new DataGridTemplateColumn();
                    actionColumn.CellTemplate = Resources["SquareOffLinkTemplate"] as System.Windows.DataTemplate;
                    gridColumn = actionColumn;
                    break;
                case "ModifyLinks":
                    // Null tells AddGridDataColumns to add nothing for this description.
                    gridColumn = null;
                    break;
                case "Cancel":
                    DataGridTemplateColumn cancelledColumn = new DataGridTemplateColumn();
                    cancelledColumn.CellTemplate = Resources["CancelLinkTemplate"] as System.Windows.DataTemplate;
                    gridColumn = cancelledColumn;
                    break;
                case "nLTP":
                case "nFreeORSettledHolding":
                case "nObligationHolding":
                case "nTodayBuying":
                case "nTodaySelling":
                case "nCurrentValue":
                case "nNetAvailable":

                    gridColumn = new DataGridNumericColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    break;
                case "Transaction DateTime":
                case "Trans DateTime":
                case "Hold Exp Date":
                    // Date columns, which get the date filter entries in c1DGReports_FilterOpened.
                    gridColumn = new DataGridDateTimeColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    break;
                case "Total Limit":
                case "Utilized Margin":
                case "Margin Utilized":
                case "Net Available":
                case "Booked P & L":
                case "MTM P & L":
                    gridColumn = new DataGridNumericColumn();
                    gridColumn.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    break;
                default:
                    gridColumn = new DataGridTextColumn();
                    break;
            }
            return gridColumn;
        }
        /// <summary>
        /// Returns the items that pass every other column's filter, joined with And, and ignores
        /// this column's own filter, so a pick list still offers values the current column has
        /// already excluded. The column must belong to a grid. When no other filter applies, the
        /// source comes back as it is.
        /// </summary>
        public IEnumerable<T> GetAutoFilterValues<T>(IEnumerable<T> source, DataGridColumn column)
        {
            C1DataGrid dataGrid = column.DataGrid;

            // Every filtered column except this one, by reference, paired with its current filter
            // state.
            var filters = dataGrid.FilteredColumns
                               .Where(c => c != column)
                               .Select(c => new DataGridColumnValue<DataGridFilterState>(c, c.FilterState));

            // A null predicate means there is nothing to filter on, and the source is returned as
            // it is; otherwise the matching items are copied into a new list.
            Predicate<object> predicate = C1DataGridFilterHelper.BuildFilterPredicate<T>(filters.ToArray(), DataGridFilterCombination.And);

            if (predicate == null) return source;

            List<T> genericList = new List<T>();
            foreach (T item in source)
            {
                if (predicate(item))
                {
                    genericList.Add(item);
                }
            }
            return genericList;
        }
        /// <summary>
        /// Yields every descendant of root in depth-first pre-order, but not root itself. For a
        /// root with children A and B, where A has a child A1, the order is A, A1, B. The walk is
        /// lazy and restarts on each enumeration.
        /// </summary>
        public IEnumerable<DependencyObject> GetVisuals(DependencyObject root)
        {
            int count = VisualTreeHelper.GetChildrenCount(root);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(root, i);
                yield return child;

                foreach (var descendants in GetVisuals(child))
                    yield return descendants;
            }
        }
        #region Eventhandlers

        private void c1DGReports_FilterChanging(object sender, DataGridFilterChangingEventArgs e)
        {
        }

        private void c1DGReports_GroupChanging(object sender, DataGridGroupChangingEventArgs e)
        {
            // Keeps the columns and directions of the grouping being applied; only the array
            // reference is stored, and SetDataGridProperties maps it onto the rebuilt columns.
            dgcPrevGroupedColumns = e.ChangingColumns;
        }

        private void c1DGReports_SortChanging(object sender, DataGridSortChangingEventArgs e)
        {
            // The sort event's ChangingColumns is cast to the array type the field holds; the
            // saved sorting is replayed on the next load.
            dgcPrevSortedColumns = (DataGridColumnValue<DataGridSortDirection>[])e.ChangingColumns;
        }

        /// <summary>
        /// Checking the box turns user filtering on. Unchecking turns it off and applies an empty
        /// filter set, which clears every column filter so all rows show again. IsChecked must hold
        /// a value here; a null from a three-state box makes .Value throw.
        /// </summary>
        private void FilterChecked_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (FilterChecked.IsChecked.Value == true)
                this.c1DGReports.CanUserFilter = true;
            else
            {
                this.c1DGReports.CanUserFilter = false;
                List<KeyValuePair<DataGridColumn, DataGridFilterState>> lstDataGridFilters = new List<KeyValuePair<DataGridColumn, DataGridFilterState>>();
                c1DGReports.FilterBy(lstDataGridFilters.ToArray());
            }
        }

        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            // Prints the grid through its own Print method, with "Reports" as the document name.
            c1DGReports.Print("Reports");

        }
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Sets the whole grid as the visual for a page; HasMorePages is left at its default,
            // so only one page is produced.
            e.PageVisual = this.c1DGReports;
        }


        /// <summary>
        /// Function to handle the export event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExportToExcelButton_Click(object sender, RoutedEventArgs e)
        {
            // Asks for a target file and writes the grid to it in the format that
            // CommonMethods.GetExcelFile builds, which is saved as an XDocument.
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.DefaultExt = "*.xls";

            dialog.Filter = "Excel xls (*.xls)|*.xls|All files (*.*)|*.*";
            try
            {
                // ShowDialog can throw when it is not called from a user action; that exception is
                // swallowed, and the code below then fails to open the file and shows that error.
                if (dialog.ShowDialog() == false)
                    return;
            }
            catch (Exception)
            {
            }

            try
            {
                // OpenFile opens the file the user chose; the using block disposes the writer
                // after saving. Any failure, including having no file chosen, is shown to the user
                // in a message box.
                using (StreamWriter stream = new StreamWriter(dialog.OpenFile()))
                {
                    //Writes the Export object model to the StreamWriter
                    XDocument xExport = CommonMethods.GetExcelFile(true, false, true, c1DGReports);
                    xExport.Save(stream);
                }
            }
            catch (Exception ex)
            {
                FTSLMessageBox.Show(ex.Message);
            }


        }


        /// <summary>
        /// Function to set up the header controls on Silverlight Grid Load event</summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void c1DGReports_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so SetDataGridHeaderControls runs again on each
            // firing; its detach-then-attach wiring keeps one handler per button.
            SetDataGridHeaderControls();
        }
        #endregion

        #region Properties

        public bool IsColumnFilterable { get; set; }

        public bool IsColumnSwipable { get; set; }

        public bool IsGroupingAllowed { get; set; }

        public bool IsSortngAllowed { get; set; }

        public int NoOfColumnsToBeFreezed { get; set; }

        public Visibility IsPrintable { get; set; }

        public Visibility IsExportToExcelVisible { get; set; }

        public Visibility IsPagingAllowed { get; set; }

        /// <summary>
        /// To check, if filter panel is seprate from the user control.
        /// </summary>
        public bool IsSeprateFilterPanel { get; set; }
        /// <summary>
        /// To check,if the data is to be refreshed on external events.
        /// </summary>
        public bool IsDataToBeRefreshedOnExternalEvents { get; set; }

        /// <summary>
        /// Read-only; it returns string.Empty whatever the state of the grid.
        /// </summary>
        public string ExchangeOrderNo
        {
            get
            {
                return string.Empty;
            }
        }

        public bool IsSortingOrFilteringOrGroupingChanged { get; set; }

        #endregion

        #region Data Templates
        public Button CancelSelectedButton { get; set; }
        public Button PrintButton { get; set; }
        public Button RefreshButton { get; set; }
        public Button ExportToExcelButton { get; set; }
        public CheckBox FilterChecked { get; set; }
        #endregion

        /// <summary>
        /// Maps a segment number and an instrument name to the string code in SelectedSegmentId. A
        /// pair that no case matches leaves the previous code in place. For example, (3, "OPTSTK")
        /// gives "4", and (5, "SPOT") gives "6". In several segments futures and options give the
        /// same code, such as "2" for both under segment 1.
        /// </summary>
        public void SetSelectedSegement(int MktSegmentId, string Instrument)
        {
            switch (MktSegmentId)
            {
                case 1:
                    switch (Instrument)
                    {
                        case "EQUITIES":
                            SelectedSegmentId = "1";
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                            SelectedSegmentId = "2";
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            SelectedSegmentId = "2";
                            break;
                    }

                    break;
                case 3:
                    switch (Instrument)
                    {
                        case "EQUITIES":
                            SelectedSegmentId = "3";
                            break;
                        case "FUTURES":
                        case "FUTIDX":
                        case "FUTSTK":
                            SelectedSegmentId = "4";
                            break;
                        case "OPTIONS":
                        case "OPTIDX":
                        case "OPTSTK":
                            SelectedSegmentId = "4";
                            break;

                    }

                    break;
                case 5:
                    if (Instrument == "FUTCOM")
                    {
                        SelectedSegmentId = "5";
                    }
                    else if (Instrument == "SPOT")
                    {
                        SelectedSegmentId = "6";
                    }
                    break;

                case 7:
                    if (Instrument == "FUTCOM")
                    {
                        SelectedSegmentId = "7";
                    }
                    else if (Instrument == "SPOT")
                    {
                        SelectedSegmentId = "8";
                    }
                    break;
                case 9:
                    if (Instrument == "SPTCOM")
                    {
                        SelectedSegmentId = "9";
                    }
                    else if (Instrument == "COM")
                    {
                        SelectedSegmentId = "10";
                    }
                    break;
                case 11:
                    // Under segment 11 the first check stands alone, and the chain after it starts
                    // a new if. "FUTCUR" and "CURRENCY" set "11" and then match nothing further,
                    // so they end as "11"; (11, "EQUITIES") gives "15" and (11, "CUR") gives "12".
                    if (Instrument == "FUTCUR" || Instrument == "CURRENCY")
                    {
                        SelectedSegmentId = "11";
                    }
                    if (Instrument == "OPTCUR")
                    {
                        SelectedSegmentId = "11";
                    }
                    else if (Instrument == "EQUITIES")
                    {
                        SelectedSegmentId = "15";
                    }
                    else if (Instrument == "FUTURES")
                    {
                        SelectedSegmentId = "16";
                    }
                    else if (Instrument == "OPTIONS")
                    {
                        SelectedSegmentId = "16";
                    }
                    else if (Instrument == "CUR")
                    {
                        SelectedSegmentId = "12";
                    }
                    break;
                case 13:
                    if (Instrument == "FUTURES")
                    {
                        SelectedSegmentId = "13";
                    }
                    else if (Instrument == "OPTIONS")
                    {
                        SelectedSegmentId = "13";
                    }
                    break;
                case 18:
                    if (Instrument == "FUTCOM")
                    {
                        SelectedSegmentId = "18";
                    }
                    break;
                case 17:
                    if (Instrument == "EQUITIES")
                    {
                        SelectedSegmentId = "17";
                    }
                    break;
                case 21:
                    switch (Instrument)
                    {
                        case "FUTCOM":
                        case "OPTCOM":
                            SelectedSegmentId = "21";
                            break;
                    }

                    break;

                case 25:
                    // Every listed futures or options name under segment 25 gives the same code,
                    // "25".
                    switch (Instrument)
                    {
                        case "FUTURES":
                        case "FUTCOM":
                        case "FUTCUR":
                        case "FUTIDX":
                            SelectedSegmentId = "25";
                            break;
                        case "OPTIONS":
                        case "OPTCOM":
                        case "OPTCUR":
                        case "OPTIDX":
                            SelectedSegmentId = "25";
                            break;
                    }
                    break;
                case 31:
                    switch (Instrument)
                    {
                        case "EQUITIES":
                            SelectedSegmentId = "31";
                            break;
                    }
                    break;
                case 32:
                    switch (Instrument)
                    {
                        case "EQUITIES":
                            SelectedSegmentId = "32";
                            break;
                    }
                    break;

            }
        }

    }
}
