using Bravevio.Core.Data;

namespace Bravevio.Core.Common
{
    /// <summary>
    /// CSV種別の定数（値は<see cref="InputFileType"/>）
    /// </summary>
    public static class ConstDefine
    {
        /// <summary>出荷（異常品払出）CSV</summary>
        public const int CSVTYPE_SHUKA_GUJI = (int)InputFileType.Issued;
        /// <summary>在庫CSV（主材）</summary>
        public const int CSVTYPE_ZAIKO = (int)InputFileType.ZaikoShuzai;
        /// <summary>在庫CSV（副資材）</summary>
        public const int CSVTYPE_ZAIKO_RS = (int)InputFileType.ZaikoFuku;
        /// <summary>在庫CSV（半製品）</summary>
        public const int CSVTYPE_ZAIKO_MANUFACTORY = (int)InputFileType.ZaikoHanSeihin;
        /// <summary>在庫CSV（部品）</summary>
        public const int CSVTYPE_ZAIKO_KANRYOU = (int)InputFileType.ZaikoBuhin;
        /// <summary>在庫CSV（治工具）</summary>
        public const int CSVTYPE_ZAIKO_WIP = (int)InputFileType.ZaikoJikougu;
        /// <summary>パレットCSV</summary>
        public const int CSVTYPE_PALLET = (int)InputFileType.Pallet;
    }
}
