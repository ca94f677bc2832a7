/*
 * Exception raised by the data helpers, with the message repeated in SupplementMessage.
 */
using System;
using System.Runtime.Serialization;

namespace Bravevio.Core.Data.Exceptions
{
    /// <summary>
    /// データ管理module用の例外
    /// </summary>
    [Serializable]
    public class DataManagerException : Exception
    {
        /// <summary>
        /// 初期化する。
        /// </summary>
        public DataManagerException()
        {
            // With no message, SupplementMessage is empty rather than null.
            this.SupplementMessage = string.Empty;
        }

        /// <summary>
        /// 例外を初期化する。
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        public DataManagerException(string message) : base(message)
        {
            // SupplementMessage repeats the message passed to the base constructor.
            this.SupplementMessage = message;
        }

        /// <summary>
        /// 例外を初期化する。
        /// </summary>
        /// <param name="message">エラーメッセージ</param>
        /// <param name="innerException">内部例外</param>
        public DataManagerException(string message, Exception innerException) : base(message, innerException)
        {
            // Keeps the underlying error as InnerException; DataSupport uses this for failed file
            // opens.
            this.SupplementMessage = message;
        }


        /// <summary>
        /// Used for deserialization; only the base exception state is restored here.
        /// </summary>
        protected DataManagerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }

        /// <summary>
        /// 補足情報
        /// </summary>
        public string SupplementMessage
        { get; private set; }
    }
}
