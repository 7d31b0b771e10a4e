using System;
using System.Windows.Forms;
using System.Reflection;

namespace AsmUp
{
    // This class is necessary because an AppDomain object can be constructed and used from within the default application domain, but the AppDomain class does not
    // allow you to do anything interesting in the created domain. Therefore, you must construct an instance of the Loader class in the application domain.
    public sealed class DLLLoader : MarshalByRefObject
    {
        private DllWraper _dll;

        public DLLLoader()
        {
            // The resolve handler must be attached before any reflection-only load, since
            // dependencies of the loaded assembly are resolved through it.
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += new ResolveEventHandler(CurrentDomain_ReflectionOnlyAssemblyResolve);
            _dll = new DllWraper();
        }

        Assembly CurrentDomain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                // Every dependency resolved this way is recorded in LinkedDlls by its location.
                Assembly asm = Assembly.ReflectionOnlyLoad(args.Name);
                _dll.LinkedDlls.Add(asm.Location);
                return asm;
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and null is returned, which lets the
                // reflection-only load fail for that dependency.
                MessageBox.Show(ex.Message, ex.HelpLink, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        /// <summary>
        /// Reuses the single DllWraper created in the constructor, so each call overwrites the
        /// previous file name and class list; returns null after showing an error.
        /// </summary>
        public DllWraper LoadDllWraper(string file)
        {
            try
            {
                _dll.SrcFileName = file;
                Assembly asm = Assembly.ReflectionOnlyLoadFrom(_dll.SrcFileName);
                _dll.LoadDllInfo(asm);
                return _dll;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.HelpLink, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }
    }
}
