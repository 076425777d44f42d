/*
 * Exports the rows of one stored table to .xls workbooks through NPOI. The OK button asks for a
 * target path and adds a {0} slot before its extension. A thread-pool item then loads the table
 * through SQLiteHelper and calls SaveExcel, which moves itself back to the UI thread. SaveExcel
 * adds rows one at a time to per-address sheets and counts rows per sheet. When a sheet reaches
 * the limit, it writes the workbook and continues in the next numbered file. ExcelAutoSavePath is
 * built from the pattern, isMultFile and _excelSaveNum, so those fields must be set before any
 * file access.
 */
using BMS_CANBUS.Agreements;
using BMSEnergyStorageStation.Model;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace BMSEnergyStorageStation
{
    public partial class FrmSaveData : FrmBase
    {
        /// <summary>
        /// sheet页最大行数
        /// </summary>
        private const int SheetMaxRowCount = 60000 - 1;

        /// <summary>
        /// Logs the exception of a failed save, both inside SaveExcel and in the background work
        /// item.
        /// </summary>
        private ILog _log = new LogHelper();
        /// <summary>
        /// Name of the table that SQLiteHelper reads in the background work; it is set once by the
        /// constructor.
        /// </summary>
        private string _tabName = "";

        /// <summary>
        /// 当前保存的EXCEL文件序号
        /// </summary>
        private int _excelSaveNum = 1;
        /// <summary>
        /// 自动保存时保存的excel模板文件路径
        /// </summary>
        private string excelBasePath = "";

        /// <summary>
        /// Set by SaveExcel before writing. When true, ExcelAutoSavePath fills the {0} slot with
        /// "(n)" from _excelSaveNum, otherwise with nothing, e.g. D:\data\log{0}.xls gives
        /// D:\data\log(1).xls or D:\data\log.xls.
        /// </summary>
        private bool isMultFile = false;

        /// <summary>
        /// Style for data cells, keyed by sheet name; it is cleared after each workbook is written,
        /// so it only holds styles of the workbook currently open.
        /// </summary>
        private Dictionary<string, ICellStyle> _sheetsDefaultCellStyleDic = new Dictionary<string, ICellStyle>();
        /// <summary>
        /// 表格现存数据行数记录
        /// </summary>
        private Dictionary<string, int> _sheetsRowWriteCountDic = new Dictionary<string, int>();
        /// <summary>
        /// Only stores the table name; no data is read until OK is pressed.
        /// </summary>
        public FrmSaveData(string tableName)
        {
            _tabName = tableName;
            InitializeComponent();
        }

        private void FrmSaveData_Load(object sender, EventArgs e)
        {
            LanguagePack.LanguageShowToUi(this, Controls, true);

            LanguagePack.GetLanguageText(5, "确定", btnOK);
            LanguagePack.GetLanguageText(6, "取消", btnCancel);
            LanguagePack.GetLanguageText(668, "保存为", lblSaveAs);

            // The designer fills the list with a single item, so this selects it only while that
            // enum value is 0.
            cmbAutoSaveFileType.SelectedIndex = (int)EnumObj.AutoSaveFileType.Excel;
        }

        #region 功能：保存数据

        private void cmbAutoSaveFileType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any index other than the Xml value maps to Excel.
            EnumObj.AutoSaveFileType autoSaveFileType = cmbAutoSaveFileType.SelectedIndex == (int)EnumObj.AutoSaveFileType.Xml
                ? EnumObj.AutoSaveFileType.Xml
                : EnumObj.AutoSaveFileType.Excel;

            string excelFileType = "";
            string saveExcelTitle = "";
            switch (autoSaveFileType)
            {
                case EnumObj.AutoSaveFileType.Excel:
                    excelFileType = string.Format("{0}(*.xls) |*.xls", LanguagePack.GetLanguageText(38, "EXECL文件"));
                    saveExcelTitle = LanguagePack.GetLanguageText(37, "保存EXECL文件");
                    break;
                case EnumObj.AutoSaveFileType.Xml:
                    break;
            }

            if (autoSaveFileType == EnumObj.AutoSaveFileType.Excel)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Title = saveExcelTitle,
                    Filter = excelFileType,
                    FilterIndex = 1
                };
                // Cancelling the dialog writes nothing and leaves the form open.
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // The chosen name gets a {0} slot before its last dot, e.g. D:\data\log.xls
                // becomes D:\data\log{0}.xls, which ExcelAutoSavePath fills in later.
                excelBasePath = saveFileDialog.FileName;

                //修改保存的文件名，以便大文件拆分
                excelBasePath = excelBasePath.Insert(excelBasePath.LastIndexOf("."), "{0}");


                // Runs the save on a pool thread; SaveExcel switches back to the UI thread through
                // Invoke.
                WaitCallback waitCallback = _ =>
                {
                    try
                    {
                        string showMsg = LanguagePack.GetLanguageText(592, "正在执行中，请稍候...");
                        ShowWaiting(showMsg);

                        Thread.Sleep(1000);
                        SQLiteHelper sqLiteHelper = new SQLiteHelper(_tabName);
                        // Loads the whole table into one DataTable, which SaveExcel consumes by
                        // removing rows and disposes at the end.
                        var dt = sqLiteHelper.GetDatas();

                        bool saveExcelResult = SaveExcel(dt);

                        if (saveExcelResult)
                        {
                            ShowWaiting(LanguagePack.GetLanguageText(39.1, "保存EXCEL成功"));

                            Thread.Sleep(1500);
                            CloseWaiting(null);
                            Activate();
                        }
                        else
                        {
                            ShowWaiting(LanguagePack.GetLanguageText(40, "保存实时数据失败"));

                            Thread.Sleep(1500);
                            CloseWaiting(null);
                            Activate();
                        }

                        // Reached after both a true and a false result, so the form is closed
                        // either way; setting DialogResult ends a ShowDialog.
                        this.DialogResult = DialogResult.OK;

                    }
                    catch (Exception ex)
                    {
                        // On an exception DialogResult is left unset, so the form is not closed.
                        _log.WriteErrorLog(ex.Message, ex);

                        ShowWaiting(LanguagePack.GetLanguageText(40, "保存实时数据失败") + " k d");

                        Thread.Sleep(1500);
                        CloseWaiting(null);
                        Activate();
                    }
                };
                // Not awaited: the click handler returns at once, and the outcome shows only
                // through the waiting messages and DialogResult.
                ThreadPool.QueueUserWorkItem(waitCallback);
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Matches SaveExcel so Invoke can run it on the UI thread and return its bool.
        /// </summary>
        private delegate bool SaveExcelCb(DataTable dataTable);
        /// <summary>
        /// 创建一个带表头的excel文件
        /// </summary>
        private void CreateExcel(string excelPath, DataRow[] drs, DataColumnCollection columns)
        {

            // An existing file is kept with all its sheets; SaveExcel deletes the target first
            // whenever it needs a fresh file.
            if (File.Exists(excelPath))
            {
                return;
            }

            var directoryName = Path.GetDirectoryName(excelPath);
            // GetDirectoryName returns null for a root path, so it is checked before creating
            // missing folders.
            if (directoryName != null && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);

            }

            IWorkbook book = new HSSFWorkbook();
            //左对齐、垂直居中样式
            ICellStyle cs = book.CreateCellStyle();
            cs.Alignment = HorizontalAlignment.Left;
            cs.VerticalAlignment = VerticalAlignment.Center;
            //字体样式 加粗
            IFont font = book.CreateFont();
            font.Boldweight = 700;
            cs.SetFont(font);

            foreach (var dr in drs)
            {
                // dr[0] is one distinct Column602 value, so each address gets its own sheet, e.g.
                // address3.
                string sheetName = "address" + dr[0];
                var sheet = book.CreateSheet(sheetName);

                //设置列宽
                for (int j = 0; j < columns.Count; j++)
                {
                    var addCol = LanguagePack.LanguageName.Contains("中文") ? 2f : 1.5f;
                    // 280 units per character of the raw column name, times 2 when the language
                    // name contains 中文 and 1.5 otherwise. For example, Column602 (9 characters)
                    // gives 5040 or 3780. Encoding.ASCII gives one byte per character.
                    sheet.SetColumnWidth(j, (int)(280 * Encoding.ASCII.GetBytes(columns[j].ColumnName).Length * addCol));
                }
                //第一行：表头
                var headerRow = sheet.CreateRow(0);//创建第一行

                for (int j = 0; j < columns.Count; j++)
                {
                    var addCol = columns[j].ColumnName.Replace("_", ".").Replace("Column", "");
                    // Column names carry a text id, e.g. Column602 becomes 602 and Column39_1
                    // becomes 39.1. On a parse failure ddrl is 0, and id 0 is looked up.
                    var temp = double.TryParse(addCol, out var ddrl);

                    var newColVal = LanguagePack.GetLanguageText(ddrl);

                    ICell cell = headerRow.CreateCell(j);
                    cell.SetCellValue(newColVal);//第一行的数据
                    cell.CellStyle = cs;//样式使用以定义的单元格格式
                }

                //冻结标题
                sheet.CreateFreezePane(0, 1, 0, 1);
            }

            // 保存
            try
            {
                // Write errors are caught and ignored here, so a failure only shows when SaveExcel
                // opens the path.
                FileStream fileStream = File.OpenWrite(excelPath);
                book.Write(fileStream);//向打开的这个excel文件中写入表头并保存。
                fileStream.Close();
                fileStream.Dispose();
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        /// <summary>
        /// 当前保存使用的excel文件路径
        /// </summary>
        private string ExcelAutoSavePath
        {
            // 自动保存时保存的excel文件路径
            get { return string.Format(excelBasePath, isMultFile ? $"({_excelSaveNum})" : ""); }
        }

        /// <summary>
        /// True when any sheet's count is above count. With SheetMaxRowCount 59999, this happens
        /// once a sheet holds 60000 data rows. An empty dictionary gives false.
        /// </summary>
        private bool IsOutOfRowCount(int count)
        {
            var b = false;
            foreach (int value in _sheetsRowWriteCountDic.Values)
            {
                if (value > count)
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        private bool SaveExcel(DataTable dataTable)
        {
            try
            {
                // Called from the pool thread, so it re-enters on the UI thread and returns the
                // inner result. The export then runs on the UI thread, and Application.DoEvents
                // below keeps messages flowing.
                if (this.InvokeRequired)
                {
                    SaveExcelCb excelCb = new SaveExcelCb(SaveExcel);
                    return (bool)this.Invoke(excelCb, new object[] { dataTable });
                }

                // allCount is fixed before any row is removed, so totalCount reaching it marks
                // completion across all files.
                var totalCount = 0;
                var allCount = dataTable.Rows.Count;

                //拆分文件保存
                isMultFile = false;
                // Only addresses 1 to 15 are checked. If 60000 or more rows share one of these
                // addresses, numbered output files are used.
                for (var i = 1; i <= 15; i++)
                {
                    var countInSheet = (int)dataTable.Compute("count([Column602])", $"Column602={i}");
                    if (countInSheet > SheetMaxRowCount)
                    {
                        isMultFile = true;
                        break;
                    }
                }

                // Each pass fills one workbook. A pass ends when the rows run out or a sheet hits
                // the limit.
                while (true)
                    {
                    var dataView = dataTable.DefaultView;
                    // Distinct remaining Column602 values, sorted ascending, decide which sheets
                    // CreateExcel prepares; the view is rebuilt each pass from the rows still
                    // left.
                    DataTable dt = dataView.ToTable(true, "Column602");

                    DataRow[] drs = dt.Select("1=1", @"  [Column602] asc");

                    // A file of the same name, which the save dialog asked to overwrite, is replaced
                    // and not added to (each numbered file in turn, or the one file at the start).
                    // A new file resets the per-sheet counters, so row limits apply to each file
                    // separately.
                    if (isMultFile || totalCount == 0) File.Delete(ExcelAutoSavePath);
                    // A new file resets both dictionaries, so row counts restart at zero.
                    if (!File.Exists(ExcelAutoSavePath))
                    {
                        CreateExcel(ExcelAutoSavePath, drs, dataTable.Columns);
                        _sheetsDefaultCellStyleDic.Clear();
                        _sheetsRowWriteCountDic.Clear();

                    }

                    // The workbook is loaded into memory, every row of this pass is added there,
                    // and it is written back once at the end.
                    var openFileStream = new FileStream(ExcelAutoSavePath, FileMode.Open, FileAccess.ReadWrite);
                    HSSFWorkbook excelWorkbook = new HSSFWorkbook(openFileStream);

                    var allCol = dataTable.Rows.Count;
                    // allCol is the row count at the start of the pass; each written row is
                    // removed, so row 0 is always the next one.
                    for (var i = 0; i < allCol; i++)
                    {
                        DataRow dataRow = dataTable.Rows[0];
                        // Sheet chosen from the row's second column; a sheet CreateExcel did not
                        // make is created here with translated headers.
                        var sheetName = "address" + dataRow[1];
                        var excelSheet = excelWorkbook.GetSheet(sheetName);

                        if (excelSheet == null)
                        {
                            //左对齐、垂直居中样式
                            ICellStyle cs = excelWorkbook.CreateCellStyle();
                            cs.Alignment = HorizontalAlignment.Left;
                            cs.VerticalAlignment = VerticalAlignment.Center;
                            //字体样式 加粗
                            IFont font = excelWorkbook.CreateFont();
                            font.Boldweight = 700;
                            cs.SetFont(font);

                            excelSheet = excelWorkbook.CreateSheet(sheetName);
                            var excelRow = excelSheet.CreateRow(0);
                            for (var j = 0; j < dataTable.Columns.Count; j++)
                            {
                                var addCol = dataTable.Columns[j].ColumnName.Replace("_", ".").Replace("Column", "");
                                var temp = double.TryParse(addCol, out var dbAddCol);

                                var addColToLanuguage = LanguagePack.GetLanguageText(dbAddCol);

                                var addColumns = LanguagePack.LanguageName.Contains("中文") ? 2f : 1.5f;

                                // Width here comes from the translated header text, not the raw
                                // column name.
                                excelSheet.SetColumnWidth(j, (int)(280 * Encoding.ASCII.GetBytes(addColToLanuguage).Length * addColumns));

                                var newColVal = addColToLanuguage;

                                var cell = excelRow.CreateCell(j);

                                cell.SetCellValue(newColVal);

                                cell.CellStyle = cs;

                            }

                            excelSheet.CreateFreezePane(0, 1, 0, 1);
                        }
                        // LastRowNum is 0 for a header-only sheet, so the first data row goes to
                        // index 1.
                        var lastRowNum = excelSheet.LastRowNum;
                        if (!_sheetsRowWriteCountDic.ContainsKey(sheetName))
                        {
                            _sheetsRowWriteCountDic.Add(sheetName, 0);
                        }
                        if (_sheetsDefaultCellStyleDic == null)
                        {
                            _sheetsDefaultCellStyleDic = new Dictionary<string, ICellStyle>();
                        }
                        else
                        {
                            if (!_sheetsDefaultCellStyleDic.ContainsKey(sheetName))
                            {
                                _sheetsDefaultCellStyleDic.Add(sheetName, null);
                            }

                            // Once a sheet has data, the workbook style at index 1 is used. Before
                            // that, a new left-aligned, centered style with a red fill background
                            // is made, once per new sheet in each file.
                            if (lastRowNum > 0)
                            {
                                _sheetsDefaultCellStyleDic[sheetName] = excelWorkbook.GetCellStyleAt(1);
                            }
                            else
                            {
                                _sheetsDefaultCellStyleDic[sheetName] = excelWorkbook.CreateCellStyle();
                                _sheetsDefaultCellStyleDic[sheetName].Alignment = HorizontalAlignment.Left;
                                _sheetsDefaultCellStyleDic[sheetName].VerticalAlignment = VerticalAlignment.Center;
                                _sheetsDefaultCellStyleDic[sheetName].FillBackgroundColor = HSSFColor.Red.Index;
                            }

                        }

                        var writeRowNum = lastRowNum + 1;
                        var excelRow2 = excelSheet.CreateRow(writeRowNum);
                        // Stores the last row index as the sheet's count, e.g. 1 after the first
                        // data row.
                        _sheetsRowWriteCountDic[sheetName] = writeRowNum;
                        for (var j = 0; j < dataTable.Columns.Count; j++)
                        {
                            // Every value is written as text; DBNull becomes an empty string.
                            var newColVal = dataRow[j] + "";

                            var cell = excelRow2.CreateCell(j);

                            cell.CellStyle = _sheetsDefaultCellStyleDic[sheetName];

                            cell.SetCellType(CellType.String);

                            var cellValue = newColVal;

                            // In the 中文 layout, columns 16 to 18 use a factor of 2.5, other
                            // columns 1. For example, a 5-character value gives 1400 or 3500.
                            // Columns only ever widen.
                            var addColumns = LanguagePack.LanguageName.Contains("中文") && j > 15 && j < 19 ? 2.5f : 1f;

                            var currentWidth = (int)(280 * Encoding.ASCII.GetBytes(cellValue).Length * addColumns);
                            var setedWidth = excelSheet.GetColumnWidth(j);
                            if (currentWidth > setedWidth)
                            {
                                excelSheet.SetColumnWidth(j, currentWidth);
                            }

                            excelRow2.Cells[j].SetCellValue(string.IsNullOrEmpty(cellValue) ? "" : cellValue);
                        }

                        totalCount++;

                        //删除已经被写入excel的数据
                        dataTable.Rows.RemoveAt(0);

                        // Progress appears every 2000 rows and at the end, e.g. 4500 rows give
                        // 2000, 4000 and 4500.
                        if (totalCount == allCount || totalCount % 2000 == 0)
                        {
                            //立刻显示消息
                            var showMsg = LanguagePack.GetLanguageText(592, "正在执行中，请稍候...") + "   "
                                                                                               + totalCount + "/" + allCount;
                            ShowWaiting(showMsg);
                            Application.DoEvents();
                        }

                        // Ends this pass once a sheet exceeds the limit; the remaining rows go to
                        // the next file.
                        if (IsOutOfRowCount(SheetMaxRowCount))
                        {
                            break;
                        }
                    }
                    var openFileStream1 = new FileStream(ExcelAutoSavePath, FileMode.Open, FileAccess.Write);
                    excelWorkbook.Write(openFileStream1); //向打开的这个excel文件中写入数据并保存。

                    openFileStream1.Dispose();
                    openFileStream.Dispose();

                    // The next pass opens a new workbook object, whose styles are separate.
                    _sheetsDefaultCellStyleDic.Clear();
                    //超过一个文件的行数时，创建一个新文件
                    if (totalCount >= allCount)
                    {
                        break;
                    }
                    // Files advance only here, giving (1), (2) and so on; this counter is not
                    // reset between saves.
                    _excelSaveNum++;

                }

                return true;
            }
            catch (Exception ex)
            {
                _log.WriteErrorLog(ex.Message, ex);
                // Any exception during the export is logged and reported as false.
                return false;
            }
            finally
            {
                //在列表数量较多时，出现了该内存错误，尝试将当前文件关闭执行GC解决
                dataTable.Dispose();
            }
        }
    }
}
