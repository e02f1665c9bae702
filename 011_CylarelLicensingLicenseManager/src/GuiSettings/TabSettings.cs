/*
 * Describes one saved tab: a type string and a docking-layout string, both serialized as JSON data
 * members. TabSettingsCollection holds these entries, and LicenseManagerGuiSettings nests that
 * collection.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing.LicenseManager.GuiSettings
{
    [DataContract]
    public class TabSettings
    {
        /// <summary>
        /// The type value is stored and restored unchanged. Nothing shown checks it.
        /// </summary>
        private string _type;
        private string _dockingSettings;
        [DataMember]
        public string Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        [DataMember]
        public string DockingSettings
        {
            get
            {
                return _dockingSettings;
            }
            set
            {
                _dockingSettings = value;
            }
        }
    }
}
