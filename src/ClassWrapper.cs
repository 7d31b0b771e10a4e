using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;


namespace AsmUp
{
    //
    // a class to crate a dll based class. You have to load a dll wraper and look for
    //the class from the Type to put it in valid type and run it in an app
    //
    [Serializable]
    public sealed class ClassWrapper
    {
        /// <summary>
        /// This is the image index of every class node built by BuildTree, and it is shared by all
        /// instances.
        /// </summary>
        public static int imgIndex = 1;
        //a reference to the dll
        private DllWraper _dll = null;
        private string _className = null;
        //the avaliable functions that are found in the wraper
        private List<FuncWrapper> _avaliableFunctions;

        /// <summary>
        /// default constructor
        /// private because this is a serialized class
        /// </summary>
        private ClassWrapper()
        {
            // The function list is created here so that every constructor starts with an empty
            // list.
            _avaliableFunctions = new List<FuncWrapper>();
        }

        /// <summary>
        /// construct a class with a reference to the dll
        /// </summary>
        public ClassWrapper(DllWraper dll)
            : this()
        {
            _dll = dll;
        }

        /// <summary>
        /// construct a class with a dll reference and try to find the class
        /// </summary>
        public ClassWrapper(DllWraper dll, Type thisClass)
            : this(dll)
        {
            // Calling LoadClassInfo again on the same object adds the methods a second time,
            // because the list is never cleared.
            LoadClassInfo(thisClass);
        }

        //give me a type class and i'll fill up my struct
        public void LoadClassInfo(Type t)
        {
            // Only the short name is stored, without the namespace, so two classes with the same
            // name in different namespaces look alike.
            _className = t.Name;
            // Only public instance and static methods are listed, and inherited public ones such
            // as ToString are included too. LoadFunction decides which of them are kept.
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance
                | BindingFlags.Static | BindingFlags.Public))
            {
                FuncWrapper f = new FuncWrapper(this);
                if (f.LoadFunction(m))
                {
                    _avaliableFunctions.Add(f);
                }
            }
        }

        #region properties

        /// <summary>
        /// the dll wraper
        /// </summary>
        public DllWraper Dll
        {
            get { return _dll; }
            set { _dll = value; }
        }

        /// <summary>
        /// this is not a real type! use dll.AvaliableClasses["ClassName"].Type
        /// for that!
        /// this is the name! (a string)
        /// i know : should not be public but in the xsd i would like to be
        /// </summary>
        public string ClassName
        {
            get { return _className; }
            set { _className = value; }
        }

        /// <summary>
        /// this is the clas describer. it is a list of FuncDescriber
        /// </summary>
        public List<FuncWrapper> AvaliableFunctions
        {
            get { return _avaliableFunctions; }
            set { _avaliableFunctions = value; }
        }

        #endregion properties
        #region geters

        //this will take a tree and add the class and all it's function to the tree
        public static void BuildTree(TreeNodeCollection parent, ClassWrapper obj)
        {
            TreeNode myNode =
                new TreeNode(obj.ClassName, imgIndex, imgIndex);
            // The node keeps the wrapper in Tag so that a selected node leads back to its class.
            myNode.Tag = obj;
            foreach (FuncWrapper f in obj.AvaliableFunctions)
            {
                FuncWrapper.BuildTree(myNode.Nodes, f);
            }

            // The class node is added to the parent only after all its function nodes are built.
            parent.Add(myNode);
        }

        #endregion geters
    }
}
