using System;

namespace Bravevio.Core.Forms.Contents
{
    /// <summary>
    /// Presenter コンポーネントインターフェース
    /// </summary>
    public interface IPresenter : IDisposable
    {
    }
}
