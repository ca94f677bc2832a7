/*
 * Fixed string keys, each equal to its field name, except ResultSuffix, the common suffix for
 * result column keys.
 */
namespace Bravevio.Core.Data
{
    /// <summary>
    /// Static readonly fields rather than const, so other assemblies read the value at run time
    /// instead of copying it at compile time.
    /// </summary>
    public class KeyName
    {
        public static readonly string Key = "Key";
        public static readonly string Date = "Date";
        public static readonly string Choku = "Choku";
        public static readonly string Type1 = "Type1";
        public static readonly string Type2 = "Type2";
        public static readonly string Category = "Category";
        public static readonly string AppendInfo = "AppendInfo";
        public static readonly string Item = "Item";
        public static readonly string Value = "Value";
        public static readonly string Result = "Result";
        public static readonly string MainKey = "MainKey";
        /// <summary>
        /// 結果列キーに付く共通の文字列。
        /// </summary>
        public static readonly string ResultSuffix = "_結果";
    }
}
