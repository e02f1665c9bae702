using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Cylarel.Licensing.LicenseManager.DataSync {

    /// <summary>
    /// One node of the synchronization tree: a customer, purchase or activation (Data), the
    /// operation proposed for it, the differences found between the two sides and its child nodes.
    /// </summary>
    public class SyncNode : INotifyPropertyChanged {
        private SyncOperation operation;

        private readonly ObservableCollection<SyncNode> children = new ObservableCollection<SyncNode>();

        private readonly ObservableCollection<string> differences = new ObservableCollection<string>();

        public event PropertyChangedEventHandler PropertyChanged;

        public object Data { get; set; }

        public SyncOperation Operation {
            get {
                return this.operation;
            }
            set {
                this.operation = value;
                if (this.PropertyChanged != null) {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Operation"));
                }
            }
        }

        public ObservableCollection<SyncNode> Children {
            get {
                return this.children;
            }
        }

        public ObservableCollection<string> Differences {
            get {
                return this.differences;
            }
        }
    }
}
