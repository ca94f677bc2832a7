/*
 * Holds the status code and error message that a JSON reply carries under api_status and err_msg,
 * for Newtonsoft.Json deserialization.
 */
using Newtonsoft.Json;

namespace Bravevio.Core.WebService
{
    public class GetAnyRecordsApi
    {
        /// <summary>
        /// 取得処理の戻り値を取得します。
        /// </summary>
        [JsonProperty("api_status")]
        public int ApiStatus { get; set; }

        /// <summary>
        /// 取得処理のエラーメッセージを取得します。
        /// </summary>
        [JsonProperty("err_msg")]
        public string ErrMessage { get; set; }
    }
}
