/*
 * Represents one row of a key/value settings file, with the key in the first CSV column and the
 * value in the second. CSV metadata is exposed through explicit interface members.
 */
using Bravevio.Core.Csv.Entities;
using Bravevio.Core.Csv.Linq;

namespace Bravevio.Core.Data
{
    /// <summary>
    /// 設定ファイル用の項目
    /// </summary>
    public class InformationCsvItems : CsvEntityBase, IDescriptedCsvEntity, ICsvLineNumberingEntity
    {
        #region IDescriptedCsvEntity

        /// <summary>
        /// 設定項目の名称
        /// </summary>
        string IDescriptedCsvEntity.DisplayName
        {
            // Each explicit interface member forwards to the same-named member reachable on this
            // object.
            get { return this.DisplayName; }
            set { this.DisplayName = value; }
        }

        /// <summary>
        /// ファイル情報
        /// </summary>
        string IDescriptedCsvEntity.Filepath
        {
            get { return this.Filepath; }
            set { this.Filepath = value; }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        string IDescriptedCsvEntity.FileName
        {
            // FileName is read-only through the interface.
            get { return this.FileName; }
        }

        #endregion

        #region ICsvLineNumberingEntity

        /// <summary>
        /// The line number's get and set both pass straight through to this object's LineNumber.
        /// </summary>
        int ICsvLineNumberingEntity.LineNumber
        {
            get { return this.LineNumber; }
            set { this.LineNumber = value; }
        }

        #endregion

        /// <summary>
        /// 項目キー
        /// </summary>
        [CsvColumn(FieldOrder = 1)]
        public string InformationKey
        { get; set; }

        /// <summary>
        /// 項目値
        /// </summary>
        [CsvColumn(FieldOrder = 2)]
        public string InformationValue
        { get; set; }
    }
}
