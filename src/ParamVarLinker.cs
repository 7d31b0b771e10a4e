/*
 * Links one function parameter or return value to a variable and records which way data flows. For
 * a result, data flows from the function into the variable; for a parameter, it flows from the
 * variable into the parameter. In a ListView each linker becomes an item labelled with the
 * parameter's type name. The item is drawn red while no variable is linked and black once one is.
 */
using System.Windows.Forms;
using AsmUp.Properties;
using System.Drawing;

namespace AsmUp
{
    public sealed class ParamVarLinker
    {

        public enum eDataStream
        {
            fromFuncToVar,
            fromVarToParam
        }

        private ParametrWrapper _param;
        private VarWrapper _var;
        private eDataStream _dataStream;

        public ParamVarLinker(ParametrWrapper param)
        {
            if (param.IsResult)
            {
                _dataStream = eDataStream.fromFuncToVar;
            }
            else
            {
                _dataStream = eDataStream.fromVarToParam;
            }
            // The direction is chosen once, from IsResult. Assigning Param later does not
            // recompute it.
            _param = param;
        }

        public ParametrWrapper Param
        {
            get { return _param; }
            set { _param = value; }
        }
        public VarWrapper Var
        {
            get { return _var; }
            set { _var = value; }
        }
        /// <summary>
        /// тип потока данных, используемого в линковке для функции
        /// </summary>
        public eDataStream DataStream
        {
            get { return _dataStream; }
            set { _dataStream = value; }
        }

        public static int paramImg = 4;
        public static int returnImg = 3;

        #region methods
        public static void InsertIntoList(ListView lv, ListViewGroup lvg, ParamVarLinker obj)
        {
            ListViewItem lvi = new ListViewItem(obj._param.ParamTypeName, lvg);
            lvi.ImageIndex = (obj._param.IsResult ? returnImg : paramImg);
            lvi.Tag = obj;
            lvi.ForeColor = (obj._var == null ? Color.Red : Color.Black);
            lv.Items.Add(lvi);
        }

        #endregion

    }
}
