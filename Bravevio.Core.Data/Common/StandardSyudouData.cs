namespace Bravevio.Core.Data.Common
{
    /// <summary>
    /// 帳票データの種別（値は<see cref="InputFileType"/>）
    /// </summary>
    public enum StandardSyudouData
    {
        /// <summary>日常点検</summary>
        NitizyouTenken = InputFileType.DairyCheck,
        /// <summary>製品製造（生産記録）</summary>
        SeihinSeizou = InputFileType.ProductRecord,
        /// <summary>在庫（主材）</summary>
        ZaikoDefault = InputFileType.ZaikoShuzai,
        /// <summary>在庫（副資材）</summary>
        ZaikoLot = InputFileType.ZaikoFuku,
        /// <summary>在庫（半製品）</summary>
        Kiun = InputFileType.ZaikoHanSeihin,
        /// <summary>在庫（部品）</summary>
        ZaikoKoyuCode = InputFileType.ZaikoBuhin,
        /// <summary>在庫（治工具）</summary>
        ZaikoTanaban = InputFileType.ZaikoJikougu,
        /// <summary>パレット</summary>
        ZaikoPallet = InputFileType.Pallet,
    }
}
