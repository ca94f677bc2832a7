namespace Bravevio.Core.Data
{
    /// <summary>CSV列ヘッダー</summary>
    public class CSVColumnHeader
    {
        /// <summary>日常点検CSVの作業番号列名</summary>
        public static readonly string COLNM_DairyCheck_Num = "作業番号";
        /// <summary>日常点検CSVの点検日列名</summary>
        public static readonly string COLNM_DairyCheck_ChkDt = "点検日";
        /// <summary>日常点検CSVの直列名</summary>
        public static readonly string COLNM_DairyCheck_Choku = "直";
        /// <summary>日常点検CSVの日付列名</summary>
        public static readonly string COLNM_DairyCheck_Dt = "日付";
        /// <summary>日常点検CSVの回列名</summary>
        public static readonly string COLNM_DairyCheck_Kai = "回";
        /// <summary>日常点検CSVのカテゴリ列名</summary>
        public static readonly string COLNM_DairyCheck_Cate = "カテゴリ";
        /// <summary>日常点検CSVの項目列名</summary>
        public static readonly string COLNM_DairyCheck_Item = "項目";
        /// <summary>日常点検CSVの入力値列名</summary>
        public static readonly string COLNM_DairyCheck_Val = "入力値";
        /// <summary>日常点検CSVの結果列名</summary>
        public static readonly string COLNM_DairyCheck_Res = "結果";

        /// <summary>生産記録CSVの作業番号列名</summary>
        public static readonly string COLNM_ProductRecord_Num = "作業番号";
        /// <summary>生産記録CSVの作業開始日列名</summary>
        public static readonly string COLNM_ProductRecord_StartDt = "作業開始日";
        /// <summary>生産記録CSVの作業種別1列名</summary>
        public static readonly string COLNM_ProductRecord_Type1 = "作業種別1";
        /// <summary>生産記録CSVの作業種別2列名</summary>
        public static readonly string COLNM_ProductRecord_Type2 = "作業種別2";
        /// <summary>生産記録CSVのカテゴリ列名</summary>
        public static readonly string COLNM_ProductRecord_Cate = "カテゴリ";
        /// <summary>生産記録CSVの補足情報列名</summary>
        public static readonly string COLNM_ProductRecord_Append = "補足情報";
        /// <summary>生産記録CSVの項目列名</summary>
        public static readonly string COLNM_ProductRecord_Item = "項目";
        /// <summary>生産記録CSVの入力値列名</summary>
        public static readonly string COLNM_ProductRecord_Val = "入力値";
        /// <summary>生産記録CSVの作業結果列名</summary>
        public static readonly string COLNM_ProductRecord_Res = "結果";

        /// <summary>異常品払出Excelの件名列名</summary>
        public static readonly string COLNM_Issued_Title = "件名";
        /// <summary>異常品払出Excelの発行日列名</summary>
        public static readonly string COLNM_Issued_IssueDate = "発行日";
        /// <summary>異常品払出Excelの処理日列名</summary>
        public static readonly string COLNM_Issued_ProcDate = "処理日";
        /// <summary>異常品払出Excelの品名列名</summary>
        public static readonly string COLNM_Issued_ItemName = "品名";
        /// <summary>異常品払出Excelのロット列名</summary>
        public static readonly string COLNM_Issued_LotNo = "ロットNo";
        /// <summary>異常品払出Excelのタイプ列名</summary>
        public static readonly string COLNM_Issued_Type = "タイプ";
        /// <summary>異常品払出Excelの個数列名</summary>
        public static readonly string COLNM_Issued_Count = "数量(個)";
        /// <summary>異常品払出Excelの費用列名</summary>
        public static readonly string COLNM_Issued_Cost = "費用(円)";
        /// <summary>異常品払出Excelの異常列名</summary>
        public static readonly string COLNM_Issued_Abnormal = "異常事由";
        /// <summary>異常品払出Excelの区分列名</summary>
        public static readonly string COLNM_Issued_Div = "区分";

        #region 在庫CSV列ヘッダー

        /// <summary>在庫CSVの種類列名</summary>
        public static readonly string COLNM_Zaiko_Kind = "種類";
        /// <summary>在庫CSVの分類列名</summary>
        public static readonly string COLNM_Zaiko_Class = "分類";
        /// <summary>在庫CSVの滞留日数列名</summary>
        public static readonly string COLNM_Zaiko_Stay = "滞留(日)";
        /// <summary>在庫CSVの銘柄列名</summary>
        public static readonly string COLNM_Zaiko_Brand = "銘柄";
        /// <summary>在庫CSVの銘柄名列名</summary>
        public static readonly string COLNM_Zaiko_BrandNm = "銘柄名称";
        /// <summary>在庫CSVのロット番号列名</summary>
        public static readonly string COLNM_Zaiko_LotNo = "ロット番号";
        /// <summary>在庫CSVの数量列名</summary>
        public static readonly string COLNM_Zaiko_Count = "数量";
        /// <summary>在庫CSVの単位列名</summary>
        public static readonly string COLNM_Zaiko_Unit = "単位";
        /// <summary>在庫CSVのステータス列名</summary>
        public static readonly string COLNM_Zaiko_Status = "ステータス";
        /// <summary>在庫CSVの在庫番号列名</summary>
        public static readonly string COLNM_Zaiko_StockNo = "在庫番号";
        /// <summary>在庫CSVのエリア列名</summary>
        public static readonly string COLNM_Zaiko_Area = "エリア";
        /// <summary>在庫CSVの場所列名</summary>
        public static readonly string COLNM_Zaiko_Place = "場所";
        /// <summary>在庫CSVの得意先列名</summary>
        public static readonly string COLNM_Zaiko_Customer = "得意先";
        /// <summary>在庫CSVの品名列名</summary>
        public static readonly string COLNM_Zaiko_ItemNm = "品名";
        /// <summary>在庫CSVの積載パレット列名</summary>
        public static readonly string COLNM_Zaiko_Pallet = "積載パレット";
        /// <summary>在庫CSVのICタグ列名</summary>
        public static readonly string COLNM_Zaiko_ICTag = "ICタグ";
        /// <summary>在庫CSVの備考列名</summary>
        public static readonly string COLNM_Zaiko_Biko = "備考";
        /// <summary>在庫CSVの登録日列名</summary>
        public static readonly string COLNM_Zaiko_CreateDate = "登録日";
        /// <summary>在庫CSVの更新日列名</summary>
        public static readonly string COLNM_Zaiko_UpdateDate = "更新日";
        /// <summary>在庫CSVの使用期限列名</summary>
        public static readonly string COLNM_Zaiko_UseLimit = "使用期限";
        /// <summary>在庫CSVの注番列名</summary>
        public static readonly string COLNM_Zaiko_OrderNo = "注番";
        /// <summary>在庫CSVの形状列名</summary>
        public static readonly string COLNM_Zaiko_Shape = "形状";
        /// <summary>在庫CSVの仕掛工程列名</summary>
        public static readonly string COLNM_Zaiko_Shikakari = "仕掛工程";
        /// <summary>在庫CSVの仕上工程列名</summary>
        public static readonly string COLNM_Zaiko_Shiage = "仕上工程";
        /// <summary>在庫CSVの部品名列名</summary>
        public static readonly string COLNM_Zaiko_PartsNm = "部品名";
        /// <summary>在庫CSVの型番列名</summary>
        public static readonly string COLNM_Zaiko_TypeNo = "型番";
        /// <summary>在庫CSVの使用予定工程列名</summary>
        public static readonly string COLNM_Zaiko_UsePlanProc = "使用予定工程";
        /// <summary>在庫CSVの使用回数列名</summary>
        public static readonly string COLNM_Zaiko_UseCnt = "使用回数";
        /// <summary>在庫CSVの使用時間列名</summary>
        public static readonly string COLNM_Zaiko_UseTime = "使用時間";
        /// <summary>在庫CSVの購入金額列名</summary>
        public static readonly string COLNM_Zaiko_Price = "購入金額";
        /// <summary>在庫CSVの購入金額単位列名</summary>
        public static readonly string COLNM_Zaiko_PriceUnit = "購入金額単位";
        /// <summary>在庫CSVの治工具名列名</summary>
        public static readonly string COLNM_Zaiko_JikouguNm = "治工具名";
        /// <summary>在庫CSVの機械列名</summary>
        public static readonly string COLNM_Zaiko_Machine = "機械";

        #endregion

        #region パレットCSV列ヘッダー

        /// <summary>パレットCSVのパレット番号列名</summary>
        public static readonly string COLNM_Pallet_PalletNo = "パレット番号";
        /// <summary>パレットCSVのパレット種別列名</summary>
        public static readonly string COLNM_Pallet_PalletType = "パレット種別";
        /// <summary>パレットCSVの積載数列名</summary>
        public static readonly string COLNM_Pallet_Cnt = "積載数";
        /// <summary>パレットCSVのエリア列名</summary>
        public static readonly string COLNM_Pallet_Area = "エリア";
        /// <summary>パレットCSVの場所列名</summary>
        public static readonly string COLNM_Pallet_Place = "場所";
        /// <summary>パレットCSVのICタグ列名</summary>
        public static readonly string COLNM_Pallet_ICTag = "ICタグ";
        /// <summary>パレットCSVの登録日列名</summary>
        public static readonly string COLNM_Pallet_CreateDate = "登録日";
        /// <summary>パレットCSVの更新日列名</summary>
        public static readonly string COLNM_Pallet_UpdateDate = "更新日";

        #endregion

    }
}
