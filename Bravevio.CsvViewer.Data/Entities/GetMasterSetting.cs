using Newtonsoft.Json;
using System.Data;

namespace Bravevio.CsvViewer.Data.Entities
{
    /// <summary>
    /// マスタ設定のJSONクラス
    /// </summary>
    public  class GetMasterSetting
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
        /// マスタ設定のデータ
        /// </summary>
        [JsonProperty("api_list")]
        public DataTable ApiList { get; set; }
    }
}
