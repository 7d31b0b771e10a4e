// Stand-in for the Malibu platform's plug-in manager (SansaraSrv). The plug-ins that take the
// messages are not rebuilt: a message is written into the journal of the session it names.
using System;
using System.IO;
using System.Text;
using MalibuSrv;

namespace SansaraSrv.Interfaces
{
    public interface IPlugin
    {
        string PluginName { get; }
        bool Init(SansaraPluginManager pm);
        void MainProc();
        bool Done();
    }
}

namespace SansaraSrv
{
    public class SansaraPluginManager
    {
        /// <summary>
        /// No platform plug-ins are loaded here, so there is nothing to read from the file.
        /// </summary>
        public void Init(string configFile)
        {
        }

        /// <summary>
        /// Writes the message name and its other arguments (for a file, its name and text) into
        /// the journal of the UserSession among the arguments.
        /// </summary>
        public void GenerateMessage(string name, object sender, object[] args)
        {
            UserSession session = null;
            StringBuilder text = new StringBuilder(name);
            foreach (object arg in args)
            {
                if (arg is UserSession)
                    session = (UserSession)arg;
                else if (arg is string && File.Exists((string)arg))
                    text.Append(" " + arg + Environment.NewLine + File.ReadAllText((string)arg, Encoding.Default));
                else if (arg != null)
                    text.Append(" " + arg);
            }
            if (session != null)
                session.Journal(text.ToString());
        }
    }

    public static class SansaraStatic
    {
        public static SansaraPluginManager PlugMng = new SansaraPluginManager();
    }
}
