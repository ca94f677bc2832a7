namespace Bravevio.CsvViewer.Data
{
    /// <summary>CSV画面設定プロパティクラス</summary>
    public class CsvViewerDispItem
    {
        /// <summary>ビューID</summary>
        public string HyjlblId { get; set; }

        /// <summary>データIDNO</summary>
        public string SdiknrNo { get; set; }

        /// <summary>接続分類ID</summary>
        public string AppknSbId { get; set; }

        /// <summary>項目区分</summary>
        public string CtgrTyp { get; set; }

        /// <summary>ヘッダ表示フラグ</summary>
        public string HssFlg { get; set; }

        /// <summary>項目ラベルID</summary>
        public string KmkLblID { get; set; }

        /// <summary>表示順 NO </summary>
        public string HyjjnNo { get; set; }

        /// <summary>項目区分</summary>
        public string KmkTyp { get; set; }

        /// <summary>入力パターン</summary>
        public string InptPtn { get; set; }

        /// <summary>最大長</summary>
        public string MaxLength { get; set; }

        /// <summary>初期値</summary>
        public string DefaultVal { get; set; }

        /// <summary>取得先 API 名</summary>
        public string ApiNm { get; set; }

        /// <summary>検索条件項目名</summary>
        public string KshnColmnNm { get; set; }

        /// <summary>テーブル名</summary>
        public string TableNm { get; set; }

        /// <summary>カラム名</summary>
        public string ColmnNm { get; set; }

        /// <summary>カラム値</summary>
        public string ColmnVal { get; set; }

        /// <summary>カラム幅</summary>
        public string ColumWidth { get; set; }

        /// <summary>表示フラグ</summary>
        public HyjFlg HyjFlg { get; set; }

        /// <summary>表示状態</summary>
        public string HnsyFlg { get; set; }

        /// <summary>アイコン表示フラグ</summary>
        public string IconHyjFlg { get; set; }

        /// <summary>文字寄せ定義</summary>
        public string StrAliment { get; set; }

        /// <summary>小数点以下桁数</summary>
        public string DecimalPoint { get; set; }

        /// <summary>添付ファイルパス名＋ラベル</summary>
        public string Filepath { get; set; }

        /// <summary>変更済フラグ</summary>
        public string HnksshkFlg { get; set; }

        /// <summary>API 実行タイミング</summary>
        public ApiTiming ApiTiming { get; set; }

        /// <summary>キーフラグ</summary>
        public string KeyFlg { get; set; }

        /// <summary>名称</summary>
        public string KmkLblNm { get; set; }

        /// <summary>添付ファイル 拡張子 </summary>
        public string TmpExt { get; set; }
    }
}
