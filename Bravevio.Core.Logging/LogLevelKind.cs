namespace Bravevio.Core.Logging
{
    /// <summary>
    /// ログレベル
    /// </summary>
    internal enum LogLevelKind
    {
        /// <summary>
        /// 記録なし
        /// </summary>
        None,

        /// <summary>
        /// 情報ログ
        /// </summary>
        Information,

        /// <summary>
        /// 警告ログ
        /// </summary>
        Warning,

        /// <summary>
        /// エラーログ
        /// </summary>
        Error,

        /// <summary>
        /// デバッグログ
        /// </summary>
        Debug,
    }
}
