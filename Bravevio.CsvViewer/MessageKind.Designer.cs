using Bravevio.Core;

namespace Bravevio.CsvViewer
{
    #region Generated Code
    
    /// <summary>
    /// メッセージ識別子
    /// </summary>
    public enum MessageKind
    {
        [EnumText ("")] None = 0,
        [EnumText ("アプリケーションの起動に失敗しました。", "エラー")]
        CommonError00001 = 1,
        [EnumText ("設定ファイルが読み取れません。")]
        PRS00001 = 2,
        [EnumText ("を選択してください。")]
        PRS00005 = 3,
        [EnumText ("に失敗しました。")]
        PRS00006 = 4,
        [EnumText ("がありません。")]
        PRS00009 = 5,
        [EnumText ("を設定してください。")]
        PRS00011 = 6,
        [EnumText ("対象をリストから選択してください。")]
        PRS00012 = 7,
        [EnumText ("検索条件が不正です。")]
        PRS00202 = 8,
        [EnumText ("が未入力です。")]
        PRS00203 = 9,
        [EnumText ("が未選択です。")]
        PRS00204 = 10,
        [EnumText ("データが重複しています。")]
        PRS00205 = 11,
        [EnumText ("してよろしいですか。")]
        PRS00206 = 12,
        [EnumText ("不正なファイルです。")]
        PRS00207 = 13,
        [EnumText ("正常に", "されました。")]
        PRS00208 = 14,
        [EnumText ("正常にインポートされなかったデータが存在します。\r\n（エラー件数：", "件）")]
        PRS00209 = 15,
        [EnumText ("アップロードファイルのサイズが大きすぎます。\r\nアップロード可能なファイルサイズは", "MB以下です。")]
        PRS00217 = 16,
        [EnumText ("拡張子の指定が不正です。")]
        PRS00219 = 17,
    }

    #endregion
}
