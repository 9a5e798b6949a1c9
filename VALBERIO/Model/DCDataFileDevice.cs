/*
 * Describes one data file by splitting a name shaped like name.app.db into a default friendly name
 * and an associated app. It optionally overrides the friendly name, including a "*" wildcard form.
 * Because the wildcard is expanded with the default friendly name at the moment it is assigned,
 * FileName should be set before FriendlyName.
 */
using System.IO;

namespace VALBERIO.Model
{
    public class DCDataFileDevice
    {
        private string m_fileName;
        private string m_friendlyName = "";
        private string _path = "";
        private string m_defaultFriendlyName = "";
        private bool m_hasPredefinedFileName;
        private string m_associatedApp;

        public string FileName
        {
            get { return m_fileName; }
            set 
            {
                // Empty or badly shaped names are ignored silently, so the previous FileName and
                // its derived values stay in place.
                if (string.IsNullOrEmpty(value))
                    return;

                string[] fileComp = value.Split('.');
                // Needs exactly three dot-separated parts ending in "db" in any case.
                // "Stock.Inventory.db" sets the default friendly name "Stock" and the app
                // "Inventory"; "Stock.db" or "a.b.c.db" is rejected.
                if (fileComp.Length == 3 && fileComp[2].ToLower() == Database2.DbSafe.DB_EXT)
                {
                    m_defaultFriendlyName = fileComp[0];
                    m_associatedApp = fileComp[1];
                    m_fileName = value;
                }
            }
        }

        public string FriendlyName
        {
            get
            {
                if (string.IsNullOrEmpty(m_friendlyName))
                    return m_defaultFriendlyName;

                return m_friendlyName;
            }
            set 
            {
                string[] comp = (value ?? "").Split('.');
                // With the default friendly name "Stock", the value "*.csv" becomes "Stock.csv".
                // This branch leaves HasPredefinedFileName untouched.
                if (comp.Length == 2 && comp[0] == "*")
                {
                    m_friendlyName = value.Replace("*", m_defaultFriendlyName);
                }
                else
                {
                    // An empty or null value clears the override, so the getter falls back to the
                    // default friendly name.
                    m_hasPredefinedFileName = !string.IsNullOrEmpty(value);
                    m_friendlyName = value;
                }
            
            }
        }

        public string FullPathAndFileName
        {
            // Throws from Path.Combine while FileName is still null; check Valid() first.
            get { return System.IO.Path.Combine(Path, FileName); }
        }

        public string Path
        {
            get { return _path; }
            set 
            {
                _path = value;
            }
        }

        public string DefaultFriendlyName { get { return m_defaultFriendlyName; } }

        public bool HasPredefinedFileName { get { return m_hasPredefinedFileName; } }

        public string AssociatedApp { get { return m_associatedApp; } }

        public DCDataFileDevice() { }

        public bool Valid()
        {
            return !string.IsNullOrEmpty(FileName);
        }
    }
}
