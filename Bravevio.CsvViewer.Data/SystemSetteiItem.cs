using Bravevio.Core.Data;

namespace Bravevio.CsvViewer.Data
{
    /// <summary>システム設定CSVのクラス</summary>
    public class SystemSetteiItem
    {
        /// <summary>ルートフォルダパス</summary>
        [InfomationCsv("ROOT")]
        public string RootPath { get; set; }

        /// <summary>マスターフォルダパス</summary>
        [InfomationCsv("MASTER")]
        public string MasterPath { get; set; }

        /// <summary>条件データフォルダパス</summary>
        [InfomationCsv("RECIPE")]
        public string RecipePath { get; set; }

        /// <summary>ログ出力フォルダパス</summary>
        [InfomationCsv("SYSLOG")]
        public string LogPath { get; set; }

        /// <summary>入力待ち受けフォルダパス</summary>
        [InfomationCsv("READROOT")]
        public string ReadRootPath { get; set; }

        /// <summary>出力ファイル生成フォルダパス</summary>
        [InfomationCsv("WRITEROOT")]
        public string WriteRootPath { get; set; }

        /// <summary>一時ファイル格納フォルダパス</summary>
        [InfomationCsv("JOBRSLTROOT")]
        public string JobrsltRootPath { get; set; }

        /// <summary>サーバー生存確認用トラップタイマーの遅延時間</summary>
        [InfomationCsv("TIMEOUT")]
        public int? Timeout { get; set; }

        /// <summary>工場名</summary>
        [InfomationCsv("FACTORY")]
        public string Factory { get; set; }

        /// <summary>アプリ名</summary>
        [InfomationCsv("APLTITLE")]
        public string AppTitle { get; set; }

        /// <summary>管理者名</summary>
        [InfomationCsv("ADMIN")]
        public string Admin { get; set; }

        /// <summary>ストレージファイル保持数の上限</summary>
        [InfomationCsv("MAXDISPSUU")]
        public int? MaxDispCount { get; set; }

        /// <summary>SMBログインID</summary>
        [InfomationCsv("LOGINID")]
        public string SambaLoginID { get; set; }

        /// <summary>SMBログインパスワード</summary>
        [InfomationCsv("PASSWORD")]
        public string SambaLoginPassword { get; set; }

        /// <summary>SMBログインIPアドレス</summary>
        [InfomationCsv("IPADDRESS")]
        public string SambaLoginIPAdress { get; set; }

        /// <summary>DB-URL</summary>
        [InfomationCsv("DB_URL")]
        public string DBURL { get; set; }

        /// <summary>PDF実行ファイルパス</summary>
        [InfomationCsv("PDF_EXE_PATH")]
        public string PdfExePath { get; set; }

        /// <summary>エクセル実行ファイルパス</summary>
        [InfomationCsv("EXCEL_EXE_PATH")]
        public string ExcelExePath { get; set; }

        /// <summary>作業者指定最大日付幅（HAKYU）</summary>
        [InfomationCsv("HAKYU_SAGYOU_MAX_DATE_SPAN")]
        public string HakyuSagyouMaxDateSpan { get; set; }

        /// <summary>装置指定最大日付幅（HAKYU）</summary>
        [InfomationCsv("HAKYU_SOUTI_MAX_DATE_SPAN")]
        public string HakyuSoutiMaxDateSpan { get; set; }

        /// <summary>手配状況照会指定最大日付幅</summary>
        [InfomationCsv("ORDER_HISTORY_MAX_DATE_SPAN")]
        public string OrderHistoryMaxDateSpan { get; set; }

        /// <summary>納入調整指定最大日付幅</summary>
        [InfomationCsv("NNYYTI_MAX_DATE_SPAN")]
        public string NnyytiMaxDateSpan { get; set; }

        /// <summary>システムフォルダルートパス</summary>
        [InfomationCsv("LOCALROOT")]
        public string LocalRootPath { get; set; }
    }
}
