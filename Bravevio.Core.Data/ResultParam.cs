/*
 * OK and NG result labels, each paired with a hex color string.
 */
namespace Bravevio.Core.Data
{
    public class ResultParam
    {
        public static readonly string OK = "OK";

        public static readonly string OKColor = "#c8e6c9";

        public static readonly string NG = "NG";
        public static readonly string NGColor = "#ef9a9a";

    }
}
