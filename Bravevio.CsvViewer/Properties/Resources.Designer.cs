namespace Bravevio.CsvViewer.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bravevio.CsvViewer.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup の現在のスレッドの
        ///   CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   「共通」ボタン表示文字列を検索します。
        /// </summary>
        internal static string btnTextCircleCommon {
            get {
                return ResourceManager.GetString("btnTextCircleCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「在庫」ボタン表示文字列を検索します。
        /// </summary>
        internal static string btnTextCircleZaiko {
            get {
                return ResourceManager.GetString("btnTextCircleZaiko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「共通ヒスト」ボタン表示文字列を検索します。
        /// </summary>
        internal static string btnTextHistoCommon {
            get {
                return ResourceManager.GetString("btnTextHistoCommon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「在庫ヒスト」ボタン表示文字列を検索します。
        /// </summary>
        internal static string btnTextHistoZaiko {
            get {
                return ResourceManager.GetString("btnTextHistoZaiko", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「件数」列表示文字列を検索します。
        /// </summary>
        internal static string ColNmCnt {
            get {
                return ResourceManager.GetString("ColNmCnt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「箱数」列表示文字列を検索します。
        /// </summary>
        internal static string ColNmPalletSum {
            get {
                return ResourceManager.GetString("ColNmPalletSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「合計数」列表示文字列を検索します。
        /// </summary>
        internal static string ColNmSum {
            get {
                return ResourceManager.GetString("ColNmSum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「日中」を検索します。
        /// </summary>
        internal static string FileNameDairyCheck {
            get {
                return ResourceManager.GetString("FileNameDairyCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「紙着」を検索します。
        /// </summary>
        internal static string FileNameIssued {
            get {
                return ResourceManager.GetString("FileNameIssued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「箱仕様」を検索します。
        /// </summary>
        internal static string FileNamePallet {
            get {
                return ResourceManager.GetString("FileNamePallet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「生産」を検索します。
        /// </summary>
        internal static string FileNameProduction {
            get {
                return ResourceManager.GetString("FileNameProduction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「在庫部品」を検索します。
        /// </summary>
        internal static string FileNameZaikoBuhin {
            get {
                return ResourceManager.GetString("FileNameZaikoBuhin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「在庫副資材」を検索します。
        /// </summary>
        internal static string FileNameZaikoFuku {
            get {
                return ResourceManager.GetString("FileNameZaikoFuku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「在庫半製品」を検索します。
        /// </summary>
        internal static string FileNameZaikoHanSeihin {
            get {
                return ResourceManager.GetString("FileNameZaikoHanSeihin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「在庫治具」を検索します。
        /// </summary>
        internal static string FileNameZaikoJikougu {
            get {
                return ResourceManager.GetString("FileNameZaikoJikougu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名「在庫主材」を検索します。
        /// </summary>
        internal static string FileNameZaikoShuzai {
            get {
                return ResourceManager.GetString("FileNameZaikoShuzai", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「入力データ情報」を検索します。
        /// </summary>
        internal static string InputInfo_FileName {
            get {
                return ResourceManager.GetString("InputInfo_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「対象のファイル」を検索します。
        /// </summary>
        internal static string InputInfo_FileType {
            get {
                return ResourceManager.GetString("InputInfo_FileType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「日中」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_DairyCheck {
            get {
                return ResourceManager.GetString("InputInfo_FileType_DairyCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「紙着」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_Issued {
            get {
                return ResourceManager.GetString("InputInfo_FileType_Issued", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「箱仕様」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_Pallet {
            get {
                return ResourceManager.GetString("InputInfo_FileType_Pallet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「生産」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_ProductRecord {
            get {
                return ResourceManager.GetString("InputInfo_FileType_ProductRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「在庫部品」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_ZaikoBuhin {
            get {
                return ResourceManager.GetString("InputInfo_FileType_ZaikoBuhin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「在庫副資材」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_ZaikoFuku {
            get {
                return ResourceManager.GetString("InputInfo_FileType_ZaikoFuku", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「在庫半製品」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_ZaikoHanSeihin {
            get {
                return ResourceManager.GetString("InputInfo_FileType_ZaikoHanSeihin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「在庫治具」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_ZaikoJikougu {
            get {
                return ResourceManager.GetString("InputInfo_FileType_ZaikoJikougu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー情報の「在庫主材」を検索します。
        /// </summary>
        internal static string InputInfo_FileType_ZaikoShuzai {
            get {
                return ResourceManager.GetString("InputInfo_FileType_ZaikoShuzai", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「全体のCSVファイル件数が1件を下回ったため、検索が失敗しました。システム管理者にご連絡ください。」と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_Err_FileLayoutFailed {
            get {
                return ResourceManager.GetString("Msg_Err_FileLayoutFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「指定されたファイル名を持つファイルが複数存在したため、検索が失敗しました。
        ///階層の上限(初期値:2階層)を超えて、サブフォルダーをスキャンするように指定されています。
        ///{0}を確認してください」と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_Info_FileCountFailed {
            get {
                return ResourceManager.GetString("MSG_Info_FileCountFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「以下のCSVファイル({0})が見つからないかまたは、必要なレイアウトを満たしていないため、検索が失敗しました。システム管理者にご連絡ください。」と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MSG_Info_FormatFailed {
            get {
                return ResourceManager.GetString("MSG_Info_FormatFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「エラー」を検索します。
        /// </summary>
        internal static string Msg_Title_Err {
            get {
                return ResourceManager.GetString("Msg_Title_Err", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「警告」を検索します。
        /// </summary>
        internal static string Msg_Title_Warn {
            get {
                return ResourceManager.GetString("Msg_Title_Warn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「グラフが作成できません。」を検索します。
        /// </summary>
        internal static string MsgCannotCreateGraph {
            get {
                return ResourceManager.GetString("MsgCannotCreateGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「グラフの複数件選択は出来ません。」と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCannotGraphCol {
            get {
                return ResourceManager.GetString("MsgCannotGraphCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「サマリー下限値～上限値をクリアしていません。共通検索画面を表示します。」と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgCannotGraphMode {
            get {
                return ResourceManager.GetString("MsgCannotGraphMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「ヒストが作成できません。」を検索します。
        /// </summary>
        internal static string MsgCannotHist {
            get {
                return ResourceManager.GetString("MsgCannotHist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「検索条件が不適切のため、検索処理が出来ません。」を検索します。
        /// </summary>
        internal static string MsgCannotSearch {
            get {
                return ResourceManager.GetString("MsgCannotSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「複数件選択状態でグラフを表示しようとしました。システム管理者にお問い合わせください。」を検索します。
        /// </summary>
        internal static string MsgFailedGetGraphCol {
            get {
                return ResourceManager.GetString("MsgFailedGetGraphCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「文字列データなので、グラフが作られません。システム管理者にお問い合わせください。」を検索します。
        /// </summary>
        internal static string MsgGraphInStringData {
            get {
                return ResourceManager.GetString("MsgGraphInStringData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「整数でない値が入力されました。」を検索します。
        /// </summary>
        internal static string MsgIntRangeError {
            get {
                return ResourceManager.GetString("MsgIntRangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「下限値＞上限値 範囲指定が正しくありません。」を検索します。
        /// </summary>
        internal static string MsgMinMaxError {
            get {
                return ResourceManager.GetString("MsgMinMaxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「コピーするデータがありません。」を検索します。
        /// </summary>
        internal static string MsgNoCopyData {
            get {
                return ResourceManager.GetString("MsgNoCopyData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「グラフ対象が見つかりません。」を検索します。
        /// </summary>
        internal static string MsgNoGraphData {
            get {
                return ResourceManager.GetString("MsgNoGraphData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「サマリー有効列を指定していないと、グラフ表示は出来ません。」と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgNotAllowGraph {
            get {
                return ResourceManager.GetString("MsgNotAllowGraph", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「{0}を選択してください。」を検索します。
        /// </summary>
        internal static string MsgNotEntered {
            get {
                return ResourceManager.GetString("MsgNotEntered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「数値以外の{0}が入力されました。」を検索します。
        /// </summary>
        internal static string MsgNotNumeric {
            get {
                return ResourceManager.GetString("MsgNotNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「個々列名称が空欄のため、検索が失敗しました。」を検索します。
        /// </summary>
        internal static string MsgNotSelectCondition {
            get {
                return ResourceManager.GetString("MsgNotSelectCondition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「サマリー対象項目が1件も選択できなかったため、サマリー用グラフは作成できません。」を検索します。
        /// </summary>
        internal static string MsgNotSelectedSummary {
            get {
                return ResourceManager.GetString("MsgNotSelectedSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「範囲指定が不正です。」 を検索します。
        /// </summary>
        internal static string MsgScopeRangeError {
            get {
                return ResourceManager.GetString("MsgScopeRangeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   「サマリー対象項目がありません（ステータスが削除）」を検索します。
        /// </summary>
        internal static string SummaryConditionNothing {
            get {
                return ResourceManager.GetString("SummaryConditionNothing", resourceCulture);
            }
        }
    }
}
