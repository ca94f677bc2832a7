using Bravevio.Core;

namespace Bravevio.CsvViewer.Data
{
    /// <summary>
    /// Each member's EnumText holds the Japanese label, add for Tuika and change for Henko.
    /// </summary>
    public enum TuikaOrHenko
    {
        [EnumText("追加")]
        Tuika,
        [EnumText("変更")]
        Henko
    }

    /// <summary>
    /// 前条件のプルダウンに表示する値の種類を指定する
    /// </summary>
    public enum Combo
    {
        /// <summary>
        /// Code and Name choose whether the precondition pulldown shows a code or a name for each
        /// entry.
        /// </summary>
        [EnumText("Code")]     //敷地CD等
        Code,
        [EnumText("Name")]     //敷地名等
        Name
    }

    /// <summary>
    /// コントロール名を指定
    /// </summary>
    public enum ControlNm
    {
        /// <summary>
        /// 前条件テキスト
        /// </summary>
        [EnumText("textboxOfSearch")]
        Text,
        /// <summary>
        /// 前条件のコンボボックス(システム系では未使用)
        /// </summary>
        [EnumText("comboboxOfSearch")]
        Combo,
        /// <summary>
        /// 削除のコラム
        /// </summary>
        [EnumText("columnOfSakujo")]
        ColumnSakujo,
        /// <summary>
        /// 変更のコラム
        /// </summary>
        [EnumText("columnOfChange")]
        ColumnChange,
        /// <summary>
        /// プレビューボタン
        /// </summary>
        [EnumText("buttonToPreview","")]
        ButtonPreview,
        /// <summary>
        /// 添付ボタン
        /// </summary>
        [EnumText("buttonToTenpu","")]
        ButtonTenpu,
        /// <summary>
        /// 削除ボタン
        /// </summary>
        [EnumText("buttonToDelete","")]
        ButtonDelete,
        /// <summary>
        /// リンクラベル
        /// </summary>
        [EnumText("linkLabel")]
        LinkLabel,
        /// <summary>
        /// 変更のラベル
        /// </summary>
        [EnumText("labelOfHenko")]
        LabelHenko,
        /// <summary>
        /// 変更のコンボボックス
        /// </summary>
        [EnumText("comboBoxOfHenko")]
        ComboHenko,
        /// <summary>
        /// 変更のテキストボックス
        /// </summary>
        [EnumText("textBoxOfHenko")]
        TextHenko,
        /// <summary>
        /// データ系テーブル入力のコンポーネント
        /// </summary>
        [EnumText("dateTimePickerOfHenko")]
        dtPickerHenko,
        /// <summary>
        /// 検索条件のラベル
        /// </summary>
        [EnumText("labelOfSearch")]
        Label,
        /// <summary>
        /// 検索条件のカレンダー
        /// </summary>
        [EnumText("calenderOfSearch")]
        Cal
    }

    /// <summary>
    /// ユーザー情報の種類を指定する
    /// </summary>
    public enum CtgrTyp
    {
        /// <summary>
        /// The EnumText values are the category keys matched against user information, so the
        /// strings must stay exactly as written.
        /// </summary>
        [EnumText("KNSK")]        //権限
        Knsk,
        [EnumText("RESULT")]        //アプリケーション実行結果
        Result,
        [EnumText("ACTION")]         //データ操作
        Action,
        [EnumText("SEARCH")]         //検索条件
        Search,
        [EnumText("IMAGE")]          //帳票種別ごとの入力項目
        Image
    }
    /// <summary>
    /// Input pattern keys; PLUS is a positive quantity, INT and DECIMAL limit significant digits
    /// for integers and decimals, and PSSWD is a password field.
    /// </summary>
    public enum InptPtn
    {
        [EnumText("HNKK")]        //変数文字
        Moji,
        [EnumText("PLUS")]        //数量（正数）
        Numeric,
        [EnumText("INT")]         //有効桁数（整数）
        Numeric1,
        [EnumText("DECIMAL")]     //有効桁数（小数）
        Numeric2,                //有効桁数（小数）
        [EnumText("PSSWD")]       //パスワード
        Password
    }
    /// <summary>
    /// Item type keys; the spelling CALENDER is the key value itself and must not be corrected
    /// alone.
    /// </summary>
    public enum KmkTyp
    {
        [EnumText("TEXT")]       //テキスト算入欄
        TextBox,
        [EnumText("SELECT")]     //プルダウン入力欄
        ComboBox,
        [EnumText("CALENDER")]   //カレンダー入力欄
        Calender,
        [EnumText("BTN")]        //汎用ボタン
        Btn,
        [EnumText("FILE")]
        File,
        [EnumText("BTN_EDIT")]  //（編集）ボタン（編集画面へ遷移（更新））
        BtnEdit,
        [EnumText("BTN_DEL")]   //（削除）ボタン（削除＋本文へ）
        BtnDel,
        [EnumText("BTN_IMPT")]  //（取り込み）ボタン（取り込む_
        BtnImpt,
        [EnumText("BTN_EXPT")]  //（出力）ボタン（出力_
        BtnExpt,
        [EnumText("BTN_DOWN")]  //（▼）ボタン
        BtnDwn,
        [EnumText("BTN_UP")]    //（▲）ボタン
        BtnUp,
        [EnumText("BTN_ADD")]   //（追加）ボタン
        BtnAdd,
        [EnumText("BTN_SEARCH")] //（検索）ボタン(前条件働きかけ)
        BtnSearch,
        [EnumText("SQL_SENTENCE1")] //帳票データ取得API
        SqlSentence1
    }
    /// <summary>
    /// Apiを実施するタイミングを指定する
    /// </summary>
    public enum ApiTiming
    {
        /// <summary>
        /// The second EnumText argument is a numeric code, "0" for on screen display and "1" for on
        /// precondition selection.
        /// </summary>
        [EnumText("画面表示時", "0")]
        OnStart,
        [EnumText("前条件選択時", "1")]
        SearchParam
    }
    /// <summary>
    /// 文字列の位置
    /// </summary>
    public enum StrAliment
    {
        /// <summary>
        /// Alignment is held as the text "0", "1" or "2", not as the enum's integer value, although
        /// the two coincide here.
        /// </summary>
        [EnumText("0")]
        Left,
        [EnumText("1")]
        Center,
        [EnumText("2")]
        Right
    }

    /// <summary>
    /// 編集モード
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// Add and Mod take explicit values 1 and 2 that match their EnumText codes, so no member
        /// has the value 0 and default(EditMode) is not a defined member.
        /// </summary>
        [EnumText("追加", "1")]
        Add = 1,
        [EnumText("更新", "2")]
        Mod = 2
    }

    /// <summary>
    /// メッセージ引数
    /// </summary>
    public enum ArgumentMessage
    {
        /// <summary>
        /// 削除
        /// </summary>
        [EnumText("削除")]
        Delete,
        /// <summary>
        /// エラー
        /// </summary>
        [EnumText("エラー")]
        Error,
        /// <summary>
        /// インポート
        /// </summary>
        [EnumText("インポート")]
        Import,
        /// <summary>
        /// 確定
        /// </summary>
        [EnumText("確定")]
        Confirm,
        /// <summary>
        /// 情報
        /// </summary>
        [EnumText("情報")]
        Information,
        /// <summary>
        /// 確認
        /// </summary>
        [EnumText("確認")]
        Kakunin,
        /// <summary>
        /// 警告
        /// </summary>
        [EnumText("警告")]
        Keikoku,
        /// <summary>
        /// ファイル
        /// </summary>
        [EnumText("ファイル")]
        File,
        /// <summary>
        /// ファイルのアップロード
        /// </summary>
        [EnumText("ファイルのアップロード")]
        FileUpload,
        /// <summary>
        /// メニュー情報の取得
        /// </summary>
        [EnumText("メニュー情報の取得")]
        MenuInfoGet,
        /// <summary>
        /// メニュー
        /// </summary>
        [EnumText("メニュー")]
        Menu,
        /// <summary>
        /// アプリ名
        /// </summary>
        [EnumText("CSV VIEWER")]
        CsvViewer,
        /// <summary>
        /// コンボボックス
        /// </summary>
        [EnumText("コンボボックス")]
        Combobox
    }

    /// <summary>
    /// None carries no EnumText, so it has no file name to look up; System maps to the file name
    /// System.Inf.
    /// </summary>
    public enum CsvFileKind
    {
        /// <summary>
        /// None comes first so that default(CsvFileKind) means no file kind.
        /// </summary>
        None,
        /// <summary>システム情報CSV</summary>
        [EnumText(@"System.Inf")]
        System
    }

    /// <summary>
    /// Values are fixed explicitly; 2 and 3 restrict display to the list only or the edit screen
    /// only.
    /// </summary>
    public enum HyjFlg
    {
        Off = 0,
        On = 1,
        ListOnly = 2,
        EditOnly = 3,
        TextBoxOrComboBoxOrCalender = 4,
        TextBoxOrComboBoxOrCalenderOrTextBoxDouble = 5,
    }
    /// <summary>
    /// The pattern is anchored with * so an empty string also matches.
    /// </summary>
    public enum MatchTextPattern
    {
        /// <summary>英数字のみでのマッチ</summary>
        [EnumText(@"^[0-9a-zA-Z]*$")]
        OnlyAlphabetNumeric
    }
}
