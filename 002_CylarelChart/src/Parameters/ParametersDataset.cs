/*
 * Builds a DataSet of three string tables: Shape, Category (Name, Title) and CategoryShape
 * (Category, Shape). The constructor adds them in that order, and typed properties give access to
 * each. Only CategoryShape has its own row type: its two overrides make every row it creates a
 * CategoryShapeRow. AddCategoryShapeRow and foreach over the table rely on that row type.
 */
namespace Cylarel.Chart.Parameters
{
	using System.Data;

	/// <summary>
	/// Typed DataSet of the parameters views (written as the DataSet generator would, with the
	/// members the views use): the shape names, the series of a layout (Name, Title) and the
	/// shape chosen per series (CategoryShape).
	/// </summary>
	[System.ComponentModel.DesignerCategory("code")]
	public class ParametersDataset : DataSet
	{
		private ShapeDataTable m_tableShape;
		private CategoryDataTable m_tableCategory;
		private CategoryShapeDataTable m_tableCategoryShape;

		public ParametersDataset()
		{
			DataSetName = "ParametersDataset";
			m_tableShape = new ShapeDataTable();
			m_tableCategory = new CategoryDataTable();
			m_tableCategoryShape = new CategoryShapeDataTable();
			Tables.Add(m_tableShape);
			Tables.Add(m_tableCategory);
			Tables.Add(m_tableCategoryShape);
		}

		public ShapeDataTable Shape
		{
			get { return m_tableShape; }
		}

		public CategoryDataTable Category
		{
			get { return m_tableCategory; }
		}

		public CategoryShapeDataTable CategoryShape
		{
			get { return m_tableCategoryShape; }
		}

		public class ShapeDataTable : DataTable
		{
			public ShapeDataTable() : base("Shape")
			{
				Columns.Add("Shape", typeof(string));
			}

			public DataRow AddShapeRow(string Shape)
			{
				// Rows.Add takes the values in column order, so the argument fills the one Shape
				// column.
				return Rows.Add(Shape);
			}
		}

		public class CategoryDataTable : DataTable
		{
			public CategoryDataTable() : base("Category")
			{
				Columns.Add("Name", typeof(string));
				Columns.Add("Title", typeof(string));
			}

			public DataRow AddCategoryRow(string Name, string Title)
			{
				return Rows.Add(Name, Title);
			}
		}

		public class CategoryShapeDataTable : DataTable, System.Collections.IEnumerable
		{
			public CategoryShapeDataTable() : base("CategoryShape")
			{
				Columns.Add("Category", typeof(string));
				Columns.Add("Shape", typeof(string));
			}

			public CategoryShapeRow AddCategoryShapeRow(string Category, string Shape)
			{
				// The cast holds because NewRowFromBuilder builds a CategoryShapeRow; without that
				// override it would throw InvalidCastException.
				return (CategoryShapeRow)Rows.Add(Category, Shape);
			}

			protected override System.Type GetRowType()
			{
				return typeof(CategoryShapeRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CategoryShapeRow(builder);
			}

			/// <summary>
			/// Lets foreach run over the table itself, yielding its rows as objects that callers
			/// cast to CategoryShapeRow.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}
		}

		public class CategoryShapeRow : DataRow
		{
			internal CategoryShapeRow(DataRowBuilder rb) : base(rb)
			{
			}

			public string Category
			{
				// A column holding DBNull makes this cast throw InvalidCastException, so both
				// values of a row need to be set before they are read.
				get { return (string)this["Category"]; }
				set { this["Category"] = value; }
			}

			public string Shape
			{
				get { return (string)this["Shape"]; }
				set { this["Shape"] = value; }
			}
		}
	}
}
