using System.IO;

namespace Bravevio.Core.Csv.Entities
{
    /// <summary>
    /// CSV行クラスの基底クラス
    /// </summary>
    public abstract class CsvEntityBase
    {
        /// <summary>
        /// 表示名
        /// </summary>
        protected string DisplayName { get; set; }

        /// <summary>
        /// 読み込み元ファイルパス
        /// </summary>
        protected string Filepath { get; set; }

        /// <summary>
        /// 読み込み元ファイル名
        /// </summary>
        protected string FileName => Path.GetFileName(this.Filepath ?? string.Empty);

        /// <summary>
        /// 行番号
        /// </summary>
        protected int LineNumber { get; set; }
    }
}
