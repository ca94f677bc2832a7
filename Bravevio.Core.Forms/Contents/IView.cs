namespace Bravevio.Core.Forms.Contents
{
    /// <summary>
    /// 画面（View）コンポーネントインターフェース
    /// </summary>
    public interface IView
    {
    }
}
