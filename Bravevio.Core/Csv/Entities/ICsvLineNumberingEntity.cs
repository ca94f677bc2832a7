namespace Bravevio.Core.Csv.Entities
{
    /// <summary>
    /// 行番号を持つCSV行
    /// </summary>
    public interface ICsvLineNumberingEntity
    {
        /// <summary>
        /// 行番号（1始まり）
        /// </summary>
        int LineNumber { get; set; }
    }
}
