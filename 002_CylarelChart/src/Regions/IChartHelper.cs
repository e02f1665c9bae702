using System;

using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Regions
{
	/// <summary>
	/// An implementation of a chart helper object.
	/// </summary>
	public interface IChartHelper
	{
		/// <summary>
		/// Processes a layer by applying changes to data or layers.
		/// </summary>
		/// <param name="aoLayer">Layer to be preprocessed.</param>
		void Preprocess(Layer aoLayer);
		/// <summary>
		/// Post processes a layer.
		/// </summary>
		/// <param name="aoLayer">Layer to be postprocessed.</param>
		void PostProcess(Layer aoLayer);
		/// <summary>
		/// Post process the entire chart.
		/// </summary>
		void PostProcess();

		/// <summary>
		/// Returns a string representation of this helper.
		/// </summary>
		/// <returns></returns>
		new string ToString();
		/// <summary>
		/// Determines wether the specified object is equal to the current object
		/// </summary>
		/// <param name="obj">Object to check</param>
		/// <returns>True or false, reflecting the two objects equality</returns>
		new bool Equals(object obj);
		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns></returns>
		new int GetHashCode();
	}
}
