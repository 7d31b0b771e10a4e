/*
 * Describes a named variable of one of three kinds, each made by its own public constructor: a
 * file-stream variable with a file path, a user-output variable tied to a function, and a
 * user-session variable with only a name. InsertIntoTree adds the variable as a tagged tree node
 * and also appends it to the static Vars list. Within this class, that list grows only through
 * tree insertion.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AsmUp.GUI;
using AsmUp.Properties;
using System.Drawing.Design;

namespace AsmUp
{
    public sealed class VarWrapper
    {
        private string _name = "";
        private eVarType _varType;
        private string _filePath = "";
        private FuncWrapper _func;
        private static List<VarWrapper> _vars = new List<VarWrapper>();

        /// <summary>
        /// The class is sealed, so this constructor is reached only through the three public
        /// constructors that chain to it.
        /// </summary>
        protected VarWrapper(eVarType varType,string name)
        {
            _varType = varType;
            _name = name;
        }

        public VarWrapper(string name,string filePath)
            : this (eVarType.fileStream,name)
        {
            _filePath = filePath;
        }

        public VarWrapper(string name, FuncWrapper fw)
            : this(eVarType.userOutput, name)
        {
            _func = fw;
        }

        public VarWrapper(string name)
            : this(eVarType.userSession, name)
        {
        }

        public eVarType VarType
        {
            get { return _varType; }
            set { _varType = value; }
        }
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }
        public FuncWrapper Func
        {
            get { return _func; }
            set { _func = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public static List<VarWrapper> Vars
        {
            get { return _vars; }
            set { _vars = value; }
        }

        #region methods
        public static void InsertIntoTree(TreeNodeCollection parent, int imgIdx, VarWrapper var)
        {
            TreeNode tn = new TreeNode(var._name, imgIdx, imgIdx);
            tn.Tag = var;
            parent.Add(tn);
            _vars.Add(var);

        }
        #endregion
    }
}
