// Stand-in for Telerik's RadDataServiceDataSource (a WCF Data Services query as a bindable data
// source) and its filter descriptors: it runs the query named QueryName on the given context with the
// descriptors as $filter and PageSize as $top, off the UI thread, and reports the outcome through
// LoadedData; SubmitChanges saves the context's changes and reports through SubmittedChanges.
using System;
using System.Collections.ObjectModel;
using System.Data.Services.Client;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.DataServices;
using Telerik.Windows.Data;

namespace Telerik.Windows.Data
{
    public enum FilterOperator
    {
        IsEqualTo,
        IsNotEqualTo,
        IsLessThan,
        IsGreaterThan
    }

    public class FilterDescriptor
    {
        public FilterDescriptor(string member, FilterOperator filterOperator, object value)
        {
            Member = member;
            Operator = filterOperator;
            Value = value;
        }

        public string Member { get; set; }

        public FilterOperator Operator { get; set; }

        public object Value { get; set; }

        /// <summary>The descriptor as an OData $filter term.</summary>
        public override string ToString()
        {
            string[] operators = { "eq", "ne", "lt", "gt" };
            string value = Value is string ? "'" + ((string)Value).Replace("'", "''") + "'" : Convert.ToString(Value, CultureInfo.InvariantCulture);
            return Member + " " + operators[(int)Operator] + " " + value;
        }
    }
}

namespace Telerik.Windows.Controls.DataServices
{
    public class LoadedDataEventArgs : EventArgs
    {
        internal LoadedDataEventArgs(Exception error, bool cancelled)
        {
            Error = error;
            Cancelled = cancelled;
        }

        public Exception Error { get; private set; }

        public bool HasError
        {
            get { return Error != null; }
        }

        public bool Cancelled { get; private set; }

        /// <summary>The data source never rethrows a load error, so there is nothing to mark.</summary>
        public void MarkErrorAsHandled()
        {
        }

        /// <summary>The entities the query returned.</summary>
        public System.Collections.IEnumerable Entities { get; internal set; }
    }

    public class DataServiceSubmittedChangesEventArgs : LoadedDataEventArgs
    {
        internal DataServiceSubmittedChangesEventArgs(Exception error, bool cancelled)
            : base(error, cancelled)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadDataServiceDataSource : Control
    {
        private readonly ObservableCollection<FilterDescriptor> filterDescriptors = new ObservableCollection<FilterDescriptor>();
        private readonly ObservableCollection<object> data = new ObservableCollection<object>();
        private int loadNumber;

        public event EventHandler<LoadedDataEventArgs> LoadedData;

        public event EventHandler<DataServiceSubmittedChangesEventArgs> SubmittedChanges;

        public DataServiceContext DataServiceContext { get; set; }

        public string QueryName { get; set; }

        public int PageSize { get; set; }

        public bool AutoLoad { get; set; }

        public ObservableCollection<FilterDescriptor> FilterDescriptors
        {
            get { return filterDescriptors; }
        }

        public ObservableCollection<object> Data
        {
            get { return data; }
        }

        public ObservableCollection<object> DataView
        {
            get { return data; }
        }

        public bool IsLoadingData { get; private set; }

        public bool IsBusy
        {
            get { return IsLoadingData; }
        }

        /// <summary>Queries the entity set QueryName; the rows replace Data when the query returns.</summary>
        public void Load()
        {
            int number = ++loadNumber;
            IsLoadingData = true;
            string options = string.Join(" and ", filterDescriptors.Select(f => f.ToString()));
            string query = QueryName + "?" + (options.Length > 0 ? "$filter=" + Uri.EscapeDataString(options) : string.Empty) + (PageSize > 0 ? "&$top=" + PageSize : string.Empty);
            DataServiceContext context = DataServiceContext;
            // The rows are of the entity type of the context's set of that name.
            Type entityType = context.GetType().GetProperty(QueryName).PropertyType.GetGenericArguments()[0];
            var execute = typeof(DataServiceContext).GetMethod("Execute", new[] { typeof(Uri) }).MakeGenericMethod(entityType);
            Task.Factory.StartNew(() => ((System.Collections.IEnumerable)execute.Invoke(context, new object[] { new Uri(query, UriKind.Relative) })).Cast<object>().ToList())
                .ContinueWith(task => Dispatcher.Invoke(new Action(() => Loaded(number, task))));
        }

        /// <summary>Drops the answer of the query under way; its LoadedData reports it cancelled.</summary>
        public void CancelLoad()
        {
            if (IsLoadingData)
            {
                loadNumber++;
                IsLoadingData = false;
                LoadedData?.Invoke(this, new LoadedDataEventArgs(null, true));
            }
        }

        public void SubmitChanges()
        {
            DataServiceContext context = DataServiceContext;
            Task.Factory.StartNew(() => context.SaveChanges())
                .ContinueWith(task => Dispatcher.Invoke(new Action(() => SubmittedChanges?.Invoke(this, new DataServiceSubmittedChangesEventArgs(task.Exception == null ? null : task.Exception.InnerException, false)))));
        }

        private void Loaded(int number, Task<System.Collections.Generic.List<object>> task)
        {
            if (number != loadNumber)
            {
                return;
            }

            IsLoadingData = false;
            if (task.Exception == null)
            {
                data.Clear();
                task.Result.ForEach(data.Add);
            }

            LoadedData?.Invoke(this, new LoadedDataEventArgs(task.Exception == null ? null : task.Exception.InnerException, false) { Entities = task.Exception == null ? task.Result : null });
        }
    }
}
