/*
 * Pairs a wrapped function with one ParamVarLinker per slot: first the return value, then each
 * parameter in declaration order. In a ListView they appear as one group named after the function
 * and tagged with this object. A static list is exposed for shared instances, but nothing in this
 * class adds to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AsmUp.Properties;

namespace AsmUp
{
    public sealed class FuncActionWrapper
    {
        private FuncWrapper _func;
        private List<ParamVarLinker> _linkers = new List<ParamVarLinker>();
        private static List<FuncActionWrapper> _thisObjects = new List<FuncActionWrapper>();

        public FuncActionWrapper(FuncWrapper func)
        {
            _func = func;
            // The return linker always sits at index 0, so a function with two parameters yields
            // three linkers, with the parameters at indexes 1 and 2.
            _linkers.Add(new ParamVarLinker(func.Return));
            foreach (ParametrWrapper pw in func.Params)
            {
                _linkers.Add(new ParamVarLinker(pw));
            }
        }

        public FuncWrapper Func
        {
            get { return _func; }
            set { _func = value; }
        }
        public List<ParamVarLinker> Linkers
        {
            get { return _linkers; }
            set { _linkers = value; }
        }

        public static List<FuncActionWrapper> ThisObjects
        {
            get { return _thisObjects; }
            set { _thisObjects = value; }
        }

        #region methods
        public static void InsertIntoList(ListView lv, FuncActionWrapper obj)
        {
            ListViewGroup lvGrFunc = new ListViewGroup(obj._func.Name);
            lvGrFunc.Tag = obj;

            foreach (ParamVarLinker link in obj._linkers)
            {
                ParamVarLinker.InsertIntoList(lv, lvGrFunc, link);
            }
            lv.Groups.Add(lvGrFunc);

        }
        #endregion
    }
}
