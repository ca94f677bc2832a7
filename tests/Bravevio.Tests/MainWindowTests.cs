using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravevio.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void DailyCheckIsRecognisedAndSearched()
        {
            Ui.Run(() =>
            {
                using (var window = new MainWindow())
                {
                    window.Drop(MainWindow.Sample("日中"));
                    Assert.Equal("対象のファイル：日中 , 入力データ情報：日中点検_sample.csv", window.Get<Label>("lblInputInfo").Text);
                    Assert.Equal(new[] { "設備A", "設備B" }, window.Get<ListBox>("lbCondition1").Items.Cast<string>());

                    window.ChooseCategories("設備A");
                    window.Click("buttonSearch_Click");

                    Assert.Empty(window.Messages);
                    Assert.Equal(6, window.Results.Rows.Count);
                    Assert.Equal("[6件]", window.Get<ToolStripStatusLabel>("tssl_dataCounter").Text);
                    Assert.True(window.Totals.Rows.Count > 0);
                }
            });
        }
    }
}
