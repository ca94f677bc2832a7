namespace Bravevio.Core.Data
{
    /// <summary>日常点検列番号</summary>
    public enum DairyCheckColNum
    {
        /// <summary>ヘッダー行ID</summary>
        ID = 0,
        /// <summary>ヘッダー行日付</summary>
        CheckDate = 1,
        /// <summary>ヘッダー行直</summary>
        Choku = 2,
        /// <summary>カテゴリ</summary>
        Category = 5,
        /// <summary>項目名</summary>
        Item = 6,
        /// <summary>数値</summary>
        Value = 9,
        /// <summary>Result/判定</summary>
        Result = 10
    }
}
