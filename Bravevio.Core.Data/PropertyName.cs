/*
 * Property-name strings, each equal to its own field name.
 */
namespace Bravevio.Core.Data
{
    public class PropertyName
    {
        public static readonly string IsVisible = "IsVisible";
        public static readonly string IsChecked = "IsChecked";
    }
}
