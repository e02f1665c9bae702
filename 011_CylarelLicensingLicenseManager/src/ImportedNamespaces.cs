// Namespaces that the program's files import (using directives) and that no part of the code base
// defines; none of the types the files use lives in them.
namespace Cylarel.Licensing.LicenseManager.Managers { }
namespace Cylarel.Licensing.LicenseManager.Localization { }
namespace Cylarel.Licensing.LicenseManager.Helpers { }
namespace Cylarel.Licensing.LicenseManager.ViewModels { }
namespace Cylarel.Licensing.LicenseManager.Classes { }
namespace Cylarel.Licensing.LicenseManager.DataSource { }
namespace Cylarel.Licensing.Common.Tool { }
namespace Cylarel.Licensing.Common.DataModel { }
namespace Cylarel.Licensing.DataServiceClient.Model { }
namespace Cylarel.Licensing.DataServiceClient.DataServices { }
namespace Cylarel.Licensing.DataServiceClient.WCFDataService { }
namespace Cylarel.Licensing.DataExchange.v8 { }
namespace Cylarel.Licensing.CommonUI.Views { }
namespace Cylarel.Licensing.CommonUI.ViewModel { }
namespace Telerik.Windows.Input { }
namespace Telerik.Windows.Controls.Input { }
