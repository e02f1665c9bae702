using System;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Marks a method with a Feature ID that is to be used to validate access rights
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class FeatureIdAttribute : Attribute
    {
        /// <summary>
        /// The feature ID is stored as given, with no validation, trimming or case normalization.
        /// </summary>
        readonly string m_sFeatureId;

        /// <summary>
        /// Initializes a new instance of the <see cref="FeatureIdAttribute"/> class.
        /// </summary>
        /// <param name="FeatureId">The unique ID of the feature</param>
        public FeatureIdAttribute(string FeatureId)
        {
            // A null or empty ID is accepted and kept unchanged.
            m_sFeatureId = FeatureId;
        }

        /// <summary>
        /// Gets the unique ID of the feature
        /// </summary>
        public string FeatureId
        {
            get { return m_sFeatureId; }
        }
    }
}
