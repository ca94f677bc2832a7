/*
 * Maps one row of the system information CSV onto six string properties, so this class does no
 * parsing or type conversion. Each property carries an InfomationCsv attribute and a CsvColumn
 * attribute, and both take the same name constant. FieldOrder 1 to 6 sets the column position,
 * from SERVER_NAME through APPKN_ID. The explicit IDescriptedCsvEntity and ICsvLineNumberingEntity
 * members only forward to the inherited DisplayName, Filepath, FileName and LineNumber members.
 * Code that uses these interfaces therefore reads and writes the same state as the base class.
 */
using Bravevio.Core.Csv;
using Bravevio.Core.Csv.Entities;
using Bravevio.Core.Csv.Linq;
using Bravevio.Core.Data;

namespace Bravevio.CsvViewer.Data
{
    /// <summary>
    /// システム情報CSVの行情報を扱うデータクラス
    /// </summary>
    public class SystemCsvItem : CsvEntityBase, IDescriptedCsvEntity, ICsvLineNumberingEntity
    {
        /// <summary>
        /// Each constant feeds both attributes on one property, so the header name and the
        /// information key always match. Changing a value here renames both at once.
        /// </summary>
        private const string ServerNameText = "SERVER_NAME";
        private const string PortNoText = "PORT_NO";
        private const string ServiceNameText = "SERVICE_NAME";
        private const string UploadSizeText = "UPLOAD_SIZE";
        private const string BootModeText = "BOOT_MODE";
        /// <summary>
        /// APPKN_ID is the last column, at FieldOrder 6. A new column needs its own constant and
        /// the next FieldOrder to keep the sequence unbroken.
        /// </summary>
        private const string AppknIdText = "APPKN_ID";

        /// <summary>
        /// SERVER_NAME属性
        /// </summary>
        [InfomationCsv(ServerNameText)]
        [CsvColumn(FieldOrder = 1, FieldName = ServerNameText)]
        public string ServerName { get; set; }
        /// <summary>
        /// PORT_NO属性
        /// </summary>
        [InfomationCsv(PortNoText)]
        [CsvColumn(FieldOrder = 2, FieldName = PortNoText)]
        public string PortNo { get; set; }
        /// <summary>
        /// SERVICE_NAME属性
        /// </summary>
        [InfomationCsv(ServiceNameText)]
        [CsvColumn(FieldOrder = 3, FieldName = ServiceNameText)]
        public string ServiceName { get; set; }
        /// <summary>
        /// UPLOAD_SIZE属性
        /// </summary>
        [InfomationCsv(UploadSizeText)]
        [CsvColumn(FieldOrder = 4, FieldName = UploadSizeText)]
        public string UploadSize { get; set; }
        /// <summary>
        /// BOOT_MODE属性
        /// </summary>
        [InfomationCsv(BootModeText)]
        [CsvColumn(FieldOrder = 5, FieldName = BootModeText)]
        public string BootMode { get; set; }
        /// <summary>
        /// APPKN_ID属性
        /// </summary>
        [InfomationCsv(AppknIdText)]
        [CsvColumn(FieldOrder = 6, FieldName = AppknIdText)]
        public string AppknId { get; set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        public SystemCsvItem() : base()
        { }

        /// <summary>
        /// IDescriptedCsvEntityのDisplayNameにアクセスするためのプロパティです。
        /// </summary>
        string IDescriptedCsvEntity.DisplayName { get => this.DisplayName; set => this.DisplayName = value; }

        /// <summary>
        /// IDescriptedCsvEntityのFilepathにアクセスするためのプロパティです。
        /// </summary>
        string IDescriptedCsvEntity.Filepath { get => this.Filepath; set => this.Filepath = value; }

        /// <summary>
        /// IDescriptedCsvEntityのFileNameにアクセスするためのプロパティです。
        /// </summary>
        string IDescriptedCsvEntity.FileName => this.FileName;

        /// <summary>
        /// ICsvLineNumberingEntityのLineNumberにアクセスするためのプロパティです。
        /// </summary>
        int ICsvLineNumberingEntity.LineNumber { get => this.LineNumber; set => this.LineNumber = value; }
    }
}
