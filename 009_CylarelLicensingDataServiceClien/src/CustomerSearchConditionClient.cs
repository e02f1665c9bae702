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
            // An element without attributes or rules clears every condition and rule.
            this.FromXml(new System.Xml.Linq.XElement("CustomerSearchCondition"));
            this.list.Clear();
            this.TopRecords = top;
        }
    }
}
