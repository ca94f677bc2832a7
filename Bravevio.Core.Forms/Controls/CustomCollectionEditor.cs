/*
 * Extends the design-time collection editor so that the property grid in its dialog shows property
 * help and gets a right-click menu with a reset item. The base class builds the dialog, and its
 * non-public propertyBrowser field is read through reflection. If that field is not found or does
 * not hold a PropertyGrid, the dialog is returned unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using System.Windows.Forms;

namespace Bravevio.Core.Forms.Controls
{
    /// <summary>
    /// Windows フォームのユーザー コントロール用カスタムコレクションエディターを表します。
    /// </summary>
    public class CustomCollectionEditor : CollectionEditor
    {
        public CustomCollectionEditor(Type type) : base(type)
        {
        }

        protected override CollectionForm CreateCollectionForm()
        {
            var baseForm = base.CreateCollectionForm();

            // GetField returns null when no non-public instance field of that name exists, which
            // the null check below handles.
            FieldInfo? fi = baseForm.GetType().GetField("propertyBrowser", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fi != null)
            {
                if (fi.GetValue(baseForm) is PropertyGrid propertyGrid)
                {
                    // プロパティのヘルプを表示
                    propertyGrid.HelpVisible = true;

                    var menu = new ContextMenuStrip();
                    menu.Items.Add("リセット", null, (sender, e) => { propertyGrid.ResetSelectedProperty(); });
                    // The enabled state is worked out again each time the menu opens. The reset
                    // item is enabled only when the selected property's descriptor reports that
                    // its value on the selected object can be reset; otherwise it is greyed out.
                    menu.Opening += (sender, e) =>
                    {
                        if (propertyGrid?.SelectedGridItem?.PropertyDescriptor != null && propertyGrid.SelectedObject != null)
                        {
                            // Items[0] is the reset item, the only item added above.
                            menu.Items[0].Enabled = propertyGrid.SelectedGridItem.PropertyDescriptor.CanResetValue(propertyGrid.SelectedObject);
                        }
                        else
                        {
                            menu.Items[0].Enabled = false;
                        }
                    };
                    propertyGrid.ContextMenuStrip = menu;
                }
            }

            return baseForm;
        }
    }
}
