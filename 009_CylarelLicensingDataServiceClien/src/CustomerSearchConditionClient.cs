namespace Cylarel.Licensing.DataServiceClient
{
    using System.Collections.ObjectModel;
    using Cylarel.Licensing.Common;
    using Cylarel.Licensing.DataServiceClient.DataEntities;

    /// <summary>
    /// A customer search of the client, holding the customers it found (List) for the views.
    /// </summary>
    public class CustomerSearchConditionClient : CustomerSearchCondition
    {
        private ObservableCollection<Customer> list = new ObservableCollection<Customer>();

        public CustomerSearchConditionClient(int top)
            : base(top)
        {
        }

        public ObservableCollection<Customer> List
        {
            get { return this.list; }
        }

        /// <summary>
        /// Clears the conditions, the licence rules and the customers found, and sets how many
        /// customers the search returns at most.
        /// </summary>
        public void Clear(int top)
        {
            foreach (System.Reflection.PropertyInfo property in typeof(CustomerSearchCondition).GetProperties())
            {
                if (property.CanWrite && property.Name != "TopRecords" && !property.PropertyType.IsValueType)
                {
                    property.SetValue(this, null, null);
                }
                else if (property.CanWrite && System.Nullable.GetUnderlyingType(property.PropertyType) != null)
                {
                    property.SetValue(this, null, null);
                }
            }

            this.LicenseRules.Clear();
            this.list.Clear();
            this.TopRecords = top;
        }
    }
}
