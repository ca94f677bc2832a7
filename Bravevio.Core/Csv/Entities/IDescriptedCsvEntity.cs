namespace Bravevio.Core.Csv.Entities
{
    /// <summary>
    /// 読み込み元ファイルの情報を持つCSV行
    /// </summary>
    public interface IDescriptedCsvEntity
    {
        /// <summary>
        /// 表示名
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// ファイルパス
        /// </summary>
        string Filepath { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        string FileName { get; }
    }
}
