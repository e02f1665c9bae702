/*
 * Contract for chart preprocessors: validate data against a license and layout, then adjust the
 * caller's scale and tick values in place through ref parameters.
 */
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Charts
{
	public interface IPreprocessor
	{
		int GetHashCode();
		bool Equals(object obj);
		string ToString();

		bool ValidateData( License aoLicense, Layout aoLayout );
		void AdjustScale( License aoLicense, Layout aoLayout, ref double m_dHighScale, ref double m_dLowScale, ref double m_dScale, ref double m_dTick, ref float m_fTickFrequency );

	}
}
