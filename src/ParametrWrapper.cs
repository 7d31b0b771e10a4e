/*
 * Holds one parameter or return value of a wrapped function as two strings and a flag, and places
 * it in a TreeView node collection or a ListView group. The node or item is tagged with the
 * wrapper, so a selection leads back to it. Both views pick their image by the same flag:
 * returnImg for a return value, paramImg otherwise.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace AsmUp
{
    [Serializable]
    public sealed class ParametrWrapper
    {
        private string _name;
        private string _paramTypeName;
        private bool _isResult;
        private FuncWrapper _func;

        /// <summary>
        /// Only names are kept, so the wrapper stays serializable; the return value has no name.
        /// </summary>
        public ParametrWrapper(FuncWrapper func, ParameterInfo param, bool isResult)
        {
            _func = func;
            _name = param.Name ?? "";
            _paramTypeName = param.ParameterType.Name;
            _isResult = isResult;
        }

        public string ParamTypeName
        {
            get { return _paramTypeName; }
        }
        public bool IsResult
        {
            get { return _isResult; }
        }

        /// <summary>
        /// Image indices into the tree's and the list view's image lists.
        /// </summary>
        public static int paramImg = 4;
        public static int returnImg = 3;

        #region methods
        public static void BuildTree(TreeNodeCollection parent, ParametrWrapper obj)
        {
            int img = (obj._isResult ? returnImg : paramImg);
            // Trim drops the trailing space when the name is empty, so a nameless return value
            // shows only its type: "Int32 " becomes "Int32".
            TreeNode node = new TreeNode((obj._paramTypeName + " " + obj._name).Trim(), img, img);
            node.Tag = obj;
            parent.Add(node);
        }

        public static void InsertIntoList(ListView lv, ListViewGroup lvg, ParametrWrapper obj)
        {
            ListViewItem lvi = new ListViewItem(obj._paramTypeName, lvg);
            lvi.SubItems.Add(obj._name);
            lvi.ImageIndex = (obj._isResult ? returnImg : paramImg);
            lvi.Tag = obj;
            lv.Items.Add(lvi);
        }
        #endregion
    }
}
