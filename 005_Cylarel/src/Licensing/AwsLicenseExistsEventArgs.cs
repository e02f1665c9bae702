/*
 * Event data reporting whether a license exists and whether it is activated.
 */
using System;

namespace Cylarel.Licensing
{
    public class AwsLicenseExistsEventArgs : EventArgs
    {
        public bool Exist { get; set; }

        public bool IsActivated {
            get;
            set;
        }
    }
}
