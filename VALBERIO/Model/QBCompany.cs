/*
 * Holds a company file, an ID and lookup flags. It calls the overridable OnModified hook whenever
 * one of those three values really changes. LastUpdated is a plain auto-property and never
 * triggers the hook.
 */
using System;

namespace VALBERIO.Model
{
    public class QBCompany
    {
        /// <summary>
        /// -1 marks an ID that has not been assigned.
        /// </summary>
        private int _id = -1;
        private string _companyFile;
        private LookupFlags _flags = LookupFlags.None;
        
        public string CompanyFile
        {
            get { return _companyFile; }
            set 
            {
                if (_companyFile == value)
                    return;
                _companyFile = value;
                OnModified();
            }
        }

        public int ID
        {
            get { return _id; }
            set
            {
                if (_id == value)
                    return;
                _id = value;
                OnModified();
            }
        }

        public DateTime LastUpdated { get; set; }

        public LookupFlags Flags
        {
            get { return _flags; }
            set 
            {
                if (_flags == value)
                    return;
                _flags = value;
                OnModified();
            }
        }

        public QBCompany() { }

        protected virtual void OnModified() { }

        /// <summary>
        /// True only when every bit asked for is set; None always passes. With Flags =
        /// InvalidIfNotFound|Rules (5), HasFlags(Rules) gives 5&amp;4 = 4, which is true, while
        /// HasFlags(Rules|DisableAlert) gives 5&amp;12 = 4 ≠ 12, which is false.
        /// </summary>
        public bool HasFlags(LookupFlags flags)
        {
            return ((_flags & flags) == flags);
        }
    }

}
