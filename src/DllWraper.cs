/*
 * Describes a loaded assembly. LoadDllInfo walks the assembly's types, wraps each public
 * non-abstract class in a ClassWrapper, keeps only the classes that expose at least one function,
 * and then records the assembly's simple name. BuildTree turns the result into a tree node tagged
 * with this object, with one child subtree per kept class.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace AsmUp
{
    [Serializable]
    public sealed class DllWraper
    {
        private string _name;
        private string _srcFileName = "";
        private List<string> _linkedDlls = new List<string>();
        private List<ClassWrapper> _avaliableClasses = new List<ClassWrapper>();

        public void LoadDllInfo(Assembly asm)
        {
            // Clearing first makes a repeated load replace the class list instead of appending to
            // it. LinkedDlls is not cleared here.
            _avaliableClasses.Clear();
            // An exception thrown from here leaves the method before Name is set, so Name keeps
            // its previous value.
            Type[] types = asm.GetTypes();
            foreach (Type t in types)
            {
                if (!t.IsAbstract)
                {
                    if (t.IsClass && t.IsPublic)
                    {
                        ClassWrapper wrap = new ClassWrapper(this, t);
                        if (wrap.AvaliableFunctions.Count > 0)
                        {
                            _avaliableClasses.Add(wrap);
                        }
                    }

                }
            }
            _name = asm.GetName().Name;
        }


        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string SrcFileName
        {
            get { return _srcFileName; }
            set { _srcFileName = value; }
        }
        public List<string> LinkedDlls
        {
            get { return _linkedDlls; }
            set { _linkedDlls = value; }
        }
        public List<ClassWrapper> AvaliableClasses
        {
            get { return _avaliableClasses; }
            set { _avaliableClasses = value; }
        }


        /// <summary>
        /// Image index for the assembly node, which must be a valid entry in the tree's ImageList.
        /// </summary>
        public static int imgIndex = 5;

        #region methods
        public static TreeNode BuildTree(DllWraper obj)
        {
            TreeNode parent = new TreeNode(obj.Name, imgIndex, imgIndex);
            parent.Tag = obj;

            foreach (ClassWrapper cw in obj.AvaliableClasses)
            {
                ClassWrapper.BuildTree(parent.Nodes, cw);
            }

            return parent;
        }
        #endregion
    }
}
