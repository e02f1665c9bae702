/*
 * Code-behind for the product editing view: it adds no behaviour of its own beyond building its
 * markup, relying on DataViewBase and the XAML for the rest.
 */
#region Using

using System.Windows;
using System.Windows.Controls.Primitives;

using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.LicenseManager.Resources;

using Telerik.Windows;
using System.Data.Services.Client;

#endregion

namespace Cylarel.Licensing.LicenseManager.Views
{
    #region Using

    using System.Windows.Controls;


    #endregion

    /// <summary>
    /// Interaction logic for ProductView.xaml
    /// </summary>
    public partial class ProductView : DataViewBase
    {
        public ProductView()
        {
            // Builds the controls declared in ProductView.xaml; named elements are only usable
            // after this call.
            this.InitializeComponent();

        }
    }
}
