using System;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Marks a method as unavailable for a license with a specific edition
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class DisallowedInEditionAttribute : Attribute
    {
        /// <summary>
        /// This is stored exactly as given; splitting the comma-delimited list and comparing
        /// editions are left to the code that reads this attribute.
        /// </summary>
        readonly string m_sEditions;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisallowedInEditionAttribute"/> class.
        /// </summary>
        /// <param name="Editions">The edition(s) affected</param>
        public DisallowedInEditionAttribute(string Editions)
        {
            // The value is not validated, so null or an empty string is kept as is.
            m_sEditions = Editions;
        }


        /// <summary>
        /// Gets a comma-delimited list of editions that cannot access the method
        /// </summary>
        public string Editions
        {
            get { return m_sEditions; }
        }
    }
}
