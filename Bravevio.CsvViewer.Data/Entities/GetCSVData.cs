using Newtonsoft.Json;
using System.Data;

namespace Bravevio.CsvViewer.Data.Entities
{
    /// <summary>
    /// CSVデータのJSONクラス
    /// </summary>
    public class GetCSVData
    {
        /// <summary>
        /// apiのステータス
        /// </summary>
        [JsonProperty("api_status")]
        public int ApiStatus { get; set; }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [JsonProperty("err_msg")]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// CSVデータ
        /// </summary>
        [JsonProperty("api_list")]
        public DataTable ApiList { get; set; }
    }
}
