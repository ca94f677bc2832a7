namespace Bravevio.Core.Data
{
    /// <summary>
    /// グラフ表示種類
    /// </summary>
    public enum GraphType
    {
        /// <summary>
        /// 折れ線グラフ
        /// </summary>
        Line = 0,
        
        /// <summary>
        /// 円グラフ
        /// </summary>
        Circle,
        
        /// <summary>
        /// 棒グラフ
        /// </summary>
        Bar
    }
}
