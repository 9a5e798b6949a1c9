/*
 * Holds one named button and its link as an XML "Btn" element; both values are trimmed on
 * assignment through XVH.Trim, and null stays null.
 */
using System;
using System.Xml.Serialization;

namespace VALBERIO.Model
{
    [XmlRoot("Btn")]
    public class SettingsBtn
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it chains with a null name.
        /// </summary>
        public SettingsBtn() : this(null)
        {
        }

        public SettingsBtn(string name)
        {
            this.Name = name;
        }
        
        private string _name;
        

        [XmlElement("Name")]
        public string Name
        {
            get { return this._name; }
            set { this._name = XVH.Trim(value); }
        }

        private string _link;

        [XmlElement("Link")]
        public string Link
        {
            get { return this._link; }
            set { this._link = XVH.Trim(value); }
        }
    }
}
