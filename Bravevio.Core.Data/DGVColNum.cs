/*
 * Fixed starting item column indexes for the daily check and product record layouts.
 */
namespace Bravevio.Core.Data
{
    public class DGVColNum
    {
        /// <summary>日常点検の項目開始列</summary>
        public static readonly int DairyCheckStartCol = 2;
        /// <summary>生産記録の項目開始列</summary>
        public static readonly int ProductRecordStartCol = 4;
    }
}
