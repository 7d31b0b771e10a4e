/*
 * A plain value record that ties a full file name to an integer id and a file action; the
 * constructor sets all three.
 */
using AsmUp.Properties;

namespace AsmUp
{
    /// <summary>
    /// Файл
    /// </summary>
    internal struct FileWr
    {
        internal string _fullFileName;
        internal int _fileID;
        internal eFileAction _fileAction;

        internal FileWr(string fullFileName, int fileID, eFileAction fileAction)
        {
            _fullFileName = fullFileName;
            _fileID = fileID;
            _fileAction = fileAction;
        }
    }
}
