/*
 * Holds one component's details as plain strings. Each public property reads and writes its own
 * private field, with no validation or conversion, so version numbers and the update flag stay as
 * text for callers to compare or parse.
 */
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;


namespace clHttpControl
{
    public class ClsComponent
    {
        private string name;
        private string version;
        /// <summary>
        /// The server version and the local version are kept side by side, but nothing here
        /// compares them; any check for an update must parse or compare them elsewhere.
        /// </summary>
        private string Localversion;
        private string isUpdate;
        private string implement;
        private string file;
        private string rootPath;
        private string applicationName;
        private string id;

        public string NAME
        {
            get { return name; }
            set { name = value; }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public string VERSION
        {
            get { return version; }
            set { version = value; }
        }

        public string LOCALVERSION
        {
            get { return Localversion; }
            set { Localversion = value; }
        }

        public string IMPLEMENT
        {
            get { return implement; }
            set { implement = value; }
        }

        public string FILE
        {
            get { return file; }
            set { file = value; }
        }

        public string ROOTPATH
        {
            get { return rootPath; }
            set { rootPath = value; }
        }

        public string APPLICATIONNAME
        {
            get { return applicationName; }
            set { applicationName = value; }
        }

        public string ISUPDATE
        {
            get { return isUpdate; }
            set { isUpdate = value; }
        }
    }
}
