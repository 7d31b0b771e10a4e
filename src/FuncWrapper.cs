/*
 * Captures a reflected method's name, static flag, return value and parameters as ParametrWrapper
 * objects, and keeps a link to the class wrapper that owns the method. It renders them either as a
 * tree node with one child per slot or as a ListView group. Both views list the return slot first,
 * then the parameters in declaration order. LoadFunction must run before either renderer, since
 * both read the name and return slot it fills.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using AsmUp.Properties;

namespace AsmUp
{
    [Serializable]
    public sealed class FuncWrapper
    {
        private string _name;
        private ParametrWrapper _return;
        private List<ParametrWrapper> _params = new List<ParametrWrapper>();
        private bool _isStatic;
        private ClassWrapper _class;

        public FuncWrapper(ClassWrapper cls)
        {
            _class = cls;
        }

        /// <summary>
        /// Parameters are appended to the existing list rather than replacing it, and the method
        /// returns true on every path.
        /// </summary>
        public bool LoadFunction(MethodInfo method)
        {
            _isStatic = method.IsStatic;
            ParameterInfo[] pars = method.GetParameters();
            foreach (ParameterInfo par in pars)
            {
                _params.Add(new ParametrWrapper(this, par,false));
            }

            // ReturnParameter is taken even for void methods, so once loading succeeds the return
            // slot is set for every method.
            _return = new ParametrWrapper(this, method.ReturnParameter, true);
            _name = method.Name;
            return true;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public ParametrWrapper Return
        {
            get { return _return; }
            set { _return = value; }
        }
        public List<ParametrWrapper> Params
        {
            get { return _params; }
            set { _params = value; }
        }
        public bool IsStatic
        {
            get { return _isStatic; }
        }

        public ClassWrapper Class
        {
            get { return _class; }
            set { _class = value; }
        }

        public static int functionImg = 2;

        #region methods
        public static void BuildTree(TreeNodeCollection parent, FuncWrapper obj)
        {
            TreeNode node = new TreeNode(obj.Name, functionImg, functionImg);
            node.Tag = obj;
            // Blue marks static methods and dark magenta marks instance methods, so colour alone
            // tells the two kinds apart in the tree.
            if (obj.IsStatic)
            {
                node.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                node.ForeColor = System.Drawing.Color.DarkMagenta;
            }

            parent.Add(node);

            ParametrWrapper.BuildTree(node.Nodes, obj._return);
            foreach (ParametrWrapper pw in obj.Params)
            {
                ParametrWrapper.BuildTree(node.Nodes, pw);
            }
        }


        public static void InsertIntoList(ListView lv, FuncWrapper fw)
        {
            ListViewGroup lvGrFunc = new ListViewGroup(fw.Name);
            lvGrFunc.Tag = fw;
            ParametrWrapper.InsertIntoList(lv, lvGrFunc, fw._return);
            foreach (ParametrWrapper pw in fw.Params)
            {
                ParametrWrapper.InsertIntoList(lv, lvGrFunc, pw);
            }
            lv.Groups.Add(lvGrFunc);
        }
        #endregion

    }
}
