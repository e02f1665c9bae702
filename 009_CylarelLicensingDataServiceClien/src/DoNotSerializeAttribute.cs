namespace Cylarel.Licensing.DataServiceClient.DataEntities
{
    using System;

    /// <summary>
    /// Marks a client-side property of an entity that the data service does not know: the context
    /// removes it from every entity it sends (CylarelLicensingEntities.DataServiceContextEx_WritingEntity).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DoNotSerializeAttribute : Attribute
    {
    }
}
