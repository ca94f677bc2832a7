/*
 * Static API name strings for the daily check and product record CSV requests.
 */
namespace Bravevio.Core.Data
{
    public class APIName
    {
        /// <summary>日常点検CSVのAPI名</summary>
        public static readonly string DairyCheckApiNm = "getDairyCheckCsv";
        /// <summary>
        /// API name for the Fennenex daily check data.
        /// </summary>
        public static readonly string DairyCheckFennenexApiNm = "getDairyCheckFennenex";
        /// <summary>生産記録CSVのAPI名</summary>
        public static readonly string ProductRecordApiNm = "getProductRecordCsv";
    }
}
