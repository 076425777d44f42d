namespace BMSEnergyStorageStation.Model
{
    /// <summary>
    /// 日志，单个列单元格 实体类
    /// </summary>
    public class LogColumnCell
    {
        /// <summary>
        /// 语言类型id
        /// </summary>
        public double LanguageId { get; set; }

        /// <summary>
        /// 单个单元格的值
        /// </summary>
        public string CellValue { get; set; }
    }
}
