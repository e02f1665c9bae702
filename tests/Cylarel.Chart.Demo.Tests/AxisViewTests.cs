using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart.Demo.Views;
using Cylarel.Chart.Layouts;
using Xunit;

namespace Cylarel.Chart.Demo.Tests
{
	// The older views that edit one axis list of the chart document. Their InitiateView takes the
	// document from the licensed chart, so the document is handed in here, with the init flag set
	// for the chart that is not drawn; the axis is chosen through the view's radio buttons.
	public class AxisViewTests
	{
		private static FieldInfo FindField(Type aoType, string asName)
		{
			FieldInfo oField = aoType.GetField(asName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return oField ?? FindField(aoType.BaseType, asName);
		}

		private static T Field<T>(object aoView, string asName)
		{
			return (T)FindField(aoView.GetType(), asName).GetValue(aoView);
		}

		private static T OpenOn<T>(XmlDocument axChart) where T : CodeSampleCSBase, new()
		{
			T oView = new T();
			FindField(typeof(T), "m_xmlChart").SetValue(oView, axChart);
			FindField(typeof(T), "m_xLayout").SetValue(oView, axChart.SelectSingleNode("//Layout"));
			FindField(typeof(T), "m_bInitMode").SetValue(oView, true);
			return oView;
		}

		[Fact]
		public void EditsBeforeAnAxisIsSelectedWriteNothing()
		{
			CodeSampleCSTitle oTitleView = new CodeSampleCSTitle();
			Field<TextBox>(oTitleView, "txtText").Text = "Sales";
			Field<ComboBox>(oTitleView, "cbAlign").SelectedIndex = 0;
			Field<TextBox>(new CodeSampleCSTooltip(), "txtFormatString").Text = "{0}";
		}

		[Fact]
		public void SelectingAnotherAxisKeepsItsTitlesAlignment()
		{
			XmlDocument xChart = new XmlDocument();
			xChart.LoadXml("<Chart><Layout><Categories><Title Text='Month' TextAlignment='Left' /></Categories>"
				+ "<SeriesList><Title Text='Product' TextAlignment='Right' /></SeriesList></Layout></Chart>");
			CodeSampleCSTitle oView = OpenOn<CodeSampleCSTitle>(xChart);

			Field<RadioButton>(oView, "rbCategories").Checked = true;
			Field<RadioButton>(oView, "rbSeries").Checked = true;

			Assert.Equal(TextAlign.Right, Field<ComboBox>(oView, "cbAlign").SelectedItem);
			Assert.Equal("Right", ((XmlElement)xChart.SelectSingleNode("//SeriesList/Title")).GetAttribute("TextAlignment"));
		}

		[Fact]
		public void LabelRotationPastOneTurnOpensAtTheSameAngle()
		{
			XmlDocument xChart = new XmlDocument();
			xChart.LoadXml("<Chart><Layout><Categories><Label Rotation='405' /></Categories></Layout></Chart>");
			CodeSampleCSLabel oView = OpenOn<CodeSampleCSLabel>(xChart);

			Field<RadioButton>(oView, "rbCategories").Checked = true;

			Assert.Equal(45m, Field<NumericUpDown>(oView, "nudEscapement").Value);
		}
	}
}
