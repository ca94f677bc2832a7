namespace Bravevio.Core.Data 
{
    /// <summary>
    /// 登録ファイル種別
    /// </summary>
    public enum InputFileType
    {
        /// <summary>
        /// 日常点検CSVファイル
        /// </summary>
        DairyCheck = 0,

        /// <summary>
        /// 生産記録CSVファイル
        /// </summary>
        ProductRecord,

        /// <summary>
        /// 異常品払出
        /// </summary>
        Issued,
        
        /// <summary>
        /// 在庫CSVファイル_在庫終了修材
        /// </summary>
        ZaikoShuzai,

        /// <summary>
        /// 在庫CSVファイル_在庫終了副
        /// </summary>
        ZaikoFuku,

        /// <summary>
        /// 在庫CSVファイル_在庫終了半製品
        /// </summary>
        ZaikoHanSeihin,

        /// <summary>
        /// 在庫CSVファイル_在庫終了部品
        /// </summary>
        ZaikoBuhin,

        /// <summary>
        /// 在庫CSVファイル_在庫終了治工具
        /// </summary>
        ZaikoJikougu,

        /// <summary>
        /// パレットCSVファイル_在庫終了
        /// </summary>
        Pallet
    }
}
