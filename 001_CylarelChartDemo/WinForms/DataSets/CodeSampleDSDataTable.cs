using System;
using System.Data;

namespace Cylarel.Chart.Demo.DataSets
{
	/// <summary>
	/// Typed DataSet of the DataTable code sample: the FoodSales table, one row a year with the
	/// sales of three foods.
	/// </summary>
	public class CodeSampleDSDataTable : DataSet
	{
		private FoodSalesDataTable tableFoodSales;

		public CodeSampleDSDataTable()
		{
			this.DataSetName = "CodeSampleDSDataTable";
			this.tableFoodSales = new FoodSalesDataTable();
			this.Tables.Add(this.tableFoodSales);
		}

		public FoodSalesDataTable FoodSales
		{
			get
			{
				return this.tableFoodSales;
			}
		}

		public class FoodSalesDataTable : DataTable
		{
			public FoodSalesDataTable() : base("FoodSales")
			{
				this.Columns.Add("Year", typeof(int));
				this.Columns.Add("Food1", typeof(int));
				this.Columns.Add("Food2", typeof(int));
				this.Columns.Add("Food3", typeof(int));
			}

			public DataRow AddFoodSalesRow(int Year, int Food1, int Food2, int Food3)
			{
				return this.Rows.Add(new object[] {Year, Food1, Food2, Food3});
			}
		}
	}
}
