/*
 * Assembly attribute holding a product release date, with licence checks when it is constructed
 * and read.
 */
using System;

namespace Cylarel.Licensing
{
  [AttributeUsage(AttributeTargets.Assembly)]
  public class ProductReleaseDateAttribute : Attribute
  {
    private readonly DateTime releaseDate;

    public ProductReleaseDateAttribute(int year, int month, int day)
    {
      try
      {
        releaseDate = new DateTime(year, month, day);
      }
      catch
      {
        releaseDate = DateTime.Now;
      }
      if (LicenseState.ForceValidation)
      {
        LicenseState.Verify();
      }
    }

    public DateTime ReleaseDate
    {
      get
      {
        if (!LicenseState.ValidationEnabled)
        {
          LicenseState.Verify();
        }
        return releaseDate;
      }
    }
  }
}
