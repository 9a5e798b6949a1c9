/*
 * Keeps four device settings in an XML file under a fixed name in a chosen folder. Each property
 * setter trims its value and sets a dirty flag only when the value actually changes. LoadFromPath
 * either deserializes the existing file or starts empty, remembers the full file name, and clears
 * the dirty flag. SaveIfModified then writes back to that same file only after a real change. An
 * instance made with the constructor has no remembered file and is never saved.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace VALBERIO.Model
{
    /// <summary>
    /// Device Info XML
    /// </summary>
    public class DeviceInfoXML
    {
        #region Variables

        const string FILENAME = "valberioDI.xml";

        bool _modified = false;

        string _sn;
        string _lang;
        string _dcVersion;
        string _usb;

        /// <summary>
        /// A private field, so XmlSerializer does not write it; it is set only by LoadFromPath.
        /// </summary>
        string _lastLoadedFilename;

        #endregion

        #region Properties

        [XmlElement("SN")]
        public string SerialNum
        {
            get { return _sn; }
            set
            {
                string s = XVH.Trim(value);
                if (_sn != s)
                {
                    _sn = s;
                    _modified = true;
                }
            }
        }

        [XmlElement("Lang")]
        public string Lang
        {
            get { return _lang; }
            set
            {
                string s = XVH.Trim(value);
                if (_lang != s)
                {
                    _lang = s;
                    _modified = true;
                }
            }
        }

        [XmlElement("Ver")]
        public string DCVersion
        {
            get { return _dcVersion; }
            set
            {
                string s = XVH.Trim(value);
                if (_dcVersion != s)
                {
                    _dcVersion = s;
                    _modified = true;
                }
            }
        }

        [XmlElement("usb")]
        public string Usb
        {
            get { return _usb; }
            set
            {
                string s = XVH.Trim(value);
                if (_usb != s)
                {
                    _usb = s;
                    _modified = true;
                }
            }
        }

        #endregion

        #region Publics

        public static string GetFilenameForNonSaveDeletePurpose() { return FILENAME; }

        public static DeviceInfoXML LoadFromPath(string pathOnly)
        {
            DeviceInfoXML di;
            string fn = Path.Combine(pathOnly, FILENAME);
            if (File.Exists(fn))
            {
                // Deserializing runs the setters, which mark the object modified, so the flag is
                // reset below.
                di = SerializeHelp.Deserialize<DeviceInfoXML>(fn);
            }
            else
            {
                di = new DeviceInfoXML();
            }
            
            // The path is recorded even when the file did not exist, so a later change creates the
            // file there.
            di._lastLoadedFilename = fn;
            di._modified = false;

            return di;
        }

        public void SaveIfModified()
        {
            if (_lastLoadedFilename != null && _modified)
                SerializeHelp.Serialize(_lastLoadedFilename, this, true);
        }

        #endregion
    }
}
