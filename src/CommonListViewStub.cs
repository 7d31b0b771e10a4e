/*
 * Base for list view adapters. Each derived stub passes itself as the second type argument, so the
 * static CreateListViewItem can create one and turn an object into a row.
 */
using System;
using System.Windows.Forms;

namespace AsmUp 
{
    public abstract class CommonListViewStub<TSubstance, TSubstanceGUIStab>
        where TSubstance :class
        where TSubstanceGUIStab : CommonListViewStub<TSubstance, TSubstanceGUIStab>, new()
    {
        public abstract string[] GetStringArray(TSubstance obj);

        public static ListViewItem CreateListViewItem(TSubstance obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("obj");
            }

            TSubstanceGUIStab tmp = new TSubstanceGUIStab();
            ListViewItem item = new ListViewItem(tmp.GetStringArray(obj));
            // The item carries its source object in Tag.
            item.Tag = obj;
            return item;
        }
    }
}
