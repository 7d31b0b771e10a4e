/*
 * A plain value record of a path's name, its body text and its parent path's integer id.
 */
using System.Windows.Forms;
using AsmUp.Properties;

namespace AsmUp
{
    internal struct PathWr
    {
        internal string _pathName;
        internal string _pathBody;
        internal int _parentPath;

        internal PathWr(string pathName, string pathBody, int parentPath)
        {
            _pathName = pathName;
            _pathBody = pathBody;
            _parentPath = parentPath;
        }
    }
}
