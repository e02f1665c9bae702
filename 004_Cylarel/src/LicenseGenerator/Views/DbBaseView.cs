using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.Web;
using System.Globalization;
using Cylarel.TreeView;

namespace Cylarel.LicenseGenerator.Views {
	/// <summary>
	/// Base view for all data base node's.
	/// </summary>
	public class DbBaseView : Cylarel.TreeView.TreeDataViewBase {
		/// <summary>
		/// Delete toolbar button index.
		/// </summary>
		protected const int DELETE_BUTTON = 0;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Toolbar image list container.
		/// </summary>
		protected System.Windows.Forms.ImageList ilMain;

		/// <summary>
		/// DataBase connection.
		/// </summary>
		internal static OleDbConnection m_DbConnection;

		/// <summary>
		/// View image's.
		/// </summary>
		protected ArrayList m_Images = new System.Collections.ArrayList();

		/// <summary>
		/// Database command.
		/// </summary>
		protected OleDbCommand dbCommand;

		/// <summary>
		/// View toolbar buttons.
		/// </summary>
		protected ArrayList maButtons;

		/// <summary>
		/// View's first time activation flag.
		/// </summary>
		protected bool m_bIsFirstTime = true;

		/// <summary>
		/// Application licence.
		/// </summary>
		public static Cylarel.Licensing.License License;

		/// <summary>
		/// Base constructor.
		/// </summary>
		public DbBaseView() {
			// InitializeComponent must run first, because it creates dbCommand and ilMain, which
			// the rest of the view uses.
			InitializeComponent();

			maButtons = new ArrayList();
			// The button's ImageIndex is DELETE_BUTTON (0), so the delete icon must stay at index
			// 0 of ilMain.
			maButtons.Add( new ToolBarButton() { ImageIndex = DELETE_BUTTON, ToolTipText = "Delete (Ctrl+Del)" } );
		}

		#region Component Designer generated code
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DbBaseView));
			this.dbCommand = new System.Data.OleDb.OleDbCommand();
			this.ilMain = new System.Windows.Forms.ImageList(this.components);
			// 
			// ilMain
			// 
			this.ilMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.ilMain.ImageSize = new System.Drawing.Size(24, 24);
			this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
			this.ilMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// DbBaseView
			// 
			this.Name = "DbBaseView";
		}
		#endregion
		/// <summary>
		/// Common view data initializations.
		/// </summary>
		/// <param name="axElement">Xml element.</param>
		/// <param name="aoTreeNode">Tree node.</param>
		public override void InitiateView( XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh ) {
			base.InitiateView( axElement, aoTreeNode, abFromRefresh );

			// Every view shares one static connection, so it must be assigned before any
			// InitiateView call, or dbCommand has no connection.
			dbCommand.Connection = m_DbConnection;
		}

		/// <summary>
		/// First time tree view data refresh.
		/// </summary>
		public override void ShowView( XmlElement axElement, bool abFromRefresh ) {
			base.ShowView( axElement, abFromRefresh );
			// The tree loads from the database once, on the first activation that does not come
			// from a refresh. Later activations keep the loaded children.
			if( m_bIsFirstTime && abFromRefresh == false ) {
				this.RefreshTree();
				m_bIsFirstTime = false;
			}
		}

		/// <summary>
		/// Saving changes to database.
		/// </summary>
		public override void ApplyChanges() {
			base.ApplyChanges();

			// ExecuteNonQuery returns -1 for a blank command or when the user declines a retry, so
			// only a command that actually ran clears the state below.
			int liResult = this.ExecuteNonQuery();
			if( liResult > -1 ) {
				// A failed save leaves the element marked new, so RefreshTree still skips querying
				// it and a later save runs again.
				mxViewData.RemoveAttribute( "Cylarel.IsNew" );
				m_bDataChanged = false;
			}
		}

		/// <summary>
		/// View name.
		/// </summary>
		public override string ViewName {
			get { return mxViewData.LocalName; }
		}

		/// <summary>
		/// View images.
		/// </summary>
		public override ArrayList ViewImages {
			get { return m_Images; }
		}

		/// <summary>
		/// Index of default picture in ViewImages.
		/// </summary>
		public override int UnselectedImageIndex {
			// All four image properties return index 0, so a node shows the same picture in every
			// selection and expansion state.
			get { return DELETE_BUTTON; }
		}

		/// <summary>
		/// Selected or unselected picture but
		/// with a selected node (either one).
		/// </summary>
		public override int SelectedImageIndex {
			get { return DELETE_BUTTON; }
		}

		/// <summary>
		/// Expanded and unselected picture.
		/// </summary>
		public override int ExpandedUnselectedImageIndex {
			get { return DELETE_BUTTON; }
		}

		/// <summary>
		/// Expanded and selected picture.
		/// </summary>
		public override int ExpandedSelectedImageIndex {
			get { return DELETE_BUTTON; }
		}

		/// <summary>
		/// Execute database reader.
		/// </summary>
		/// <returns>Database data reader.</returns>
		protected OleDbDataReader ExecuteReader() {
			// The loop runs until the command succeeds or the user answers No. The result is null
			// in that case and also when the command text is blank, so callers must check for
			// null.
			bool lbRepeat = true;
			OleDbDataReader loDataReader = null;

			if( dbCommand.CommandText != null && dbCommand.CommandText.Trim() != string.Empty ) {
				while( lbRepeat ) {
					try {
						// Any open connection is closed and reopened on each attempt, so every try
						// starts on a fresh connection.
						if( dbCommand.Connection.State != ConnectionState.Closed) {
						     dbCommand.Connection.Close();
						}  

						if( dbCommand.Connection.State != ConnectionState.Open ) {
							dbCommand.Connection.Open();
						}

						// The reader is returned with the connection still open, because a reader
						// needs it. The caller must close both, as RefreshTree does.
						loDataReader = dbCommand.ExecuteReader();
						lbRepeat = false;
					}
					catch( Exception e ) {
						if ( MessageBox.Show( "Exception " + '\n' + e.Message + '\n' + "occurs during execution: " + '\n' + dbCommand.CommandText  + "." + '\n' + "Do you want repeat?" , LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == DialogResult.No ) {
							lbRepeat = false;
						}
					}
				}
			}
			return loDataReader;
		}

		/// <summary>
		/// Execute database command.
		/// </summary>
		/// <returns>Number of modified objects.</returns>
		protected int ExecuteNonQuery() {
			int liResult = -1;

			bool lbRepeat = true;

			if( dbCommand.CommandText != null && dbCommand.CommandText.Trim() != string.Empty ) {
				while( lbRepeat ) {
					try {
						if( dbCommand.Connection.State != ConnectionState.Closed ) {
							 dbCommand.Connection.Close();
						}  

						if( dbCommand.Connection.State != ConnectionState.Open ) {
							dbCommand.Connection.Open();
						}

						liResult = dbCommand.ExecuteNonQuery();
						lbRepeat = false;
					}
					catch( Exception e ) {
						if ( MessageBox.Show( "Exception " + '\n' + e.Message + '\n' + "occurs during execution: " + '\n' + dbCommand.CommandText  + "." + '\n' + "Do you want repeat?" , LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == DialogResult.No ) {
							lbRepeat = false;
						}
					}
					finally {
						// This runs after every attempt, including failed ones, so the connection
						// is closed before the retry dialog result is acted on and when the method
						// returns.
						dbCommand.Connection.Close();
					}
				} 
			}
			return liResult;
		}

		/// <summary>
		/// Execute database scalar command.
		/// </summary>
		/// <returns>Database scalar response.</returns>
		protected object ExecuteScalar() {
			// A null result can mean a blank command, a declined retry, or a query that returned
			// no row. Callers cannot tell these apart.
			object loResult = null;

			bool lbRepeat = true;

			if( dbCommand.CommandText != null && dbCommand.CommandText.Trim() != string.Empty ) {
				while( lbRepeat ) {
					try {
						if( dbCommand.Connection.State != ConnectionState.Closed ) {
							dbCommand.Connection.Close();
						}  

						if( dbCommand.Connection.State != ConnectionState.Open ) {
							dbCommand.Connection.Open();
						}

						loResult = dbCommand.ExecuteScalar();
						lbRepeat = false;
					}
					catch( Exception e ) {
						if ( MessageBox.Show( "Exception " + '\n' + e.Message + '\n' + "occurs during execution: " + '\n' + dbCommand.CommandText  + "." + '\n' + "Do you want repeat?" , LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error ) == DialogResult.No ) {
							lbRepeat = false;
						}
					}
					finally {
						dbCommand.Connection.Close();
					}
				} 
			}
			return loResult;
		} 

		/// <summary>
		/// Clear all node expansions and get children vase from database.
		/// </summary>
		protected void RefreshTree() {
            // Nodes added in this session are not yet in the database, so querying for their
            // children is skipped.
            if ( mxViewData.GetAttribute( "Cylarel.IsNew" ) != Boolean.TrueString ) {
				if( m_DbConnection != null ) {
					if( dbCommand.CommandText != null && dbCommand.CommandText.Trim() != string.Empty ) {
						// removing old child elements
						XmlNodeList loToRemoveNodes = mxViewData.SelectNodes( "*" );
						for( int li = loToRemoveNodes.Count - 1; li >= 0; li-- ) {
							loToRemoveNodes[li].ParentNode.RemoveChild( loToRemoveNodes[li] );
						}

						this.moTreeNode.Nodes.Clear();
						OleDbDataReader loDataReader = this.ExecuteReader();

						if( loDataReader != null ) {
							// filling the node by valid child nodes
							while( loDataReader.Read() ) {
								this.FillChildNode( loDataReader );
							}

							// The connection is closed only when a reader was obtained. When
							// ExecuteReader returns null, its own handling has already run.
							loDataReader.Close();
							m_DbConnection.Close();
						}

						XmlTreeView loTreeView = (XmlTreeView)this.moTreeNode.TreeView;
						loTreeView.FireRefresh( this.moTreeNode, true, true, true );
					} 
				}
			}
			else {
				// empty node that added as a sign of typical node
                if( moTreeNode.Nodes.Count > 0 && moTreeNode.Nodes[0].Text == "..." ) {
					// A new node has no stored children, so the "..." placeholder, which would
					// otherwise offer a pointless expansion, is removed.
					moTreeNode.Nodes[0].Remove();
				}
			}
		}

		/// <summary>
		/// Fill the current tree node by children.
		/// </summary>
		/// <param name="aoReader">Database data reader.</param>
		protected virtual void FillChildNode( OleDbDataReader aoReader ) {
		}

		#region Static Data Methods
		/// <summary>
		/// Convert database value to string value.
		/// The format of a value data depends on its type.
		/// </summary>
		/// <param name="aoValue">Value to convert.</param>
		/// <returns>Converted value.</returns>
		internal static string DbValueToString( object aoValue ) {
			string lsResult = "";

		   switch ( aoValue == null ? "System.String" : aoValue.GetType().FullName ) {
			 case "System.Decimal":
			 {
				// The en-US culture fixes '.' as the decimal separator, so 1.5 is stored as "1.5"
				// and not "1,5", whatever the user's locale.
				lsResult = ( (decimal) aoValue ).ToString( new CultureInfo( "en-US" ) );
				break;
			 }
			 case "System.Double":
			 {
				lsResult = ( (double) aoValue ).ToString( new CultureInfo( "en-US" ) );
				break;
			 }
			 case "System.String":
			 {
				if( aoValue == null ) {
					lsResult = "";
				}
				else {
					lsResult = (string) aoValue;
				}
				break;
			 }
			 case "System.Int32":
			 {
				lsResult = aoValue.ToString();
				break;
			 }
		     case "System.DateTime":
			 {
				// The "s" pattern gives a sortable, culture-independent text of the form
				// yyyy-MM-ddTHH:mm:ss.
				lsResult = ( (DateTime) aoValue ).ToString("s");
				break;
			 }
			 default:
			 {
				// Any other type is turned into text with its own ToString, which follows the
				// current culture.
				lsResult = aoValue.ToString();
				break;
			 }
		   }
			return lsResult;
		}

		/// <summary>
		/// Convert database value to string value.
		/// The format of a value data depends on its type.
		/// </summary>
		/// <param name="aoValue">Value to convert.</param>
		/// <returns>Converted value.</returns>
		public static string MapDbValue( object aoValue ) {
			string lsResult;

			switch( aoValue == null ? "System.String" : aoValue.GetType().FullName ) {
				case "System.Boolean":
				{
					// A Boolean becomes the literal 1 or 0, for example true gives 1.
					lsResult = ( ( (bool) aoValue ) == true ) ? "1" : "0";
					break;
				}
				case "System.Decimal":
				{
					lsResult = ( (decimal) aoValue ).ToString( new CultureInfo( "en-US" ) );
					break;
				}
				case "System.Double":
				{
					lsResult = ( (double) aoValue ).ToString( new CultureInfo( "en-US" ) );
					break;
				}
				case "System.Int32":
				{
					lsResult = aoValue.ToString();
					break;
				}
				case "System.DateTime":
				{
					// The date is quoted in the compact yyyyMMdd HH:mm:ss shape, for use as a
					// literal in SQL text.
					lsResult = "'" + ((DateTime) aoValue).ToString("yyyyMMdd HH:mm:ss") + "'";
					break;
				}
				case "System.String":
				{
					if( aoValue == null ) {
                    	lsResult = "NULL";
                	}
                	else {
						// Single quotes are doubled inside the literal, so O'Neil becomes
						// 'O''Neil'.
						lsResult = "'" + aoValue.ToString().Replace( "'", "''" ) + "'";
            		}
					break;
				}
				default:
				{
					lsResult = "'" + aoValue.ToString() + "'";
					break;
				}           
			}
			return lsResult;
		}

		/// <summary>
		/// Maps database like value.
		/// </summary>
		/// <param name="asValue">Value to map.</param>
		/// <returns>Mapped value.</returns>
		protected string MapLikeValue( string asValue ) {
			// This builds a prefix match after trimming the input, so "ab " gives " LIKE 'ab%'".
			return " LIKE '" + asValue.Trim().Replace( "'", "''" ) + "%'";
		}

		/// <summary>
		/// Fill all xml element attributes from current database reader row.
		/// </summary>
		/// <param name="aoReader">Database data reader.</param>
		/// <param name="axElement">Xml element.</param>
		public static void FillAllAttributes( OleDbDataReader aoReader, XmlElement axElement ) {
			for( int li = 0; li < aoReader.FieldCount; li++ ) {
				// Null columns are skipped, so the attribute is absent rather than an empty
				// string. Readers of the element must handle a missing attribute.
				if( aoReader.IsDBNull( li ) == false ) {
					axElement.SetAttribute( aoReader.GetName( li ), DbValueToString( aoReader.GetValue( li ) ) );
				}
			}
		}

		/// <summary>
		/// Fill all xml element attributes from current database reader row.
		/// </summary>
		/// <param name="aoRow">Database row.</param>
		/// <param name="axElement">Xml element.</param>
		protected void FillAllAttributes( DataRow aoRow, XmlElement axElement ) {
			DataTable loRowTable = aoRow.Table;
			foreach( DataColumn loColumn in loRowTable.Columns) {
				if( aoRow.IsNull( loColumn ) == false ) {
					axElement.SetAttribute( loColumn.ColumnName, DbValueToString( aoRow[loColumn] ) );
				}
			}
		}
		#endregion

		/// <summary>
		/// Setting the dirty flag for parent form.
		/// </summary>
		/// <param name="abValue">Dirty flag.</param>
		protected void SetFormDataChanged( bool abValue ) {
			LicenseGeneratorForm loForm = (LicenseGeneratorForm) this.FindForm();
			// FindForm returns null when the view is not hosted on a form, so the flag is then
			// silently not set.
			if( loForm != null ) {
				loForm.DataChanged = abValue;
			}
        }

		/// <summary>
		/// Additional new node customization. Exclusively for inheritours.
		/// </summary>
		/// <param name="axNewNode">New node.</param>
		protected virtual void PreprocessNewNode( XmlElement axNewNode ) {
		}

		/// <summary>
		/// Add new node to xml tree and to tree view.
		/// </summary>
		/// <param name="asNodeName">Node name.</param>
		/// <param name="asNameAttribute">Node name attribute.</param>
		/// <param name="asNameValue">Node name attribute value.</param>
		/// <returns>New xml element.</returns>
		protected XmlElement AddTreeNode( string asNodeName, string asNameAttribute, string asNameValue ) {
			return AddTreeNode ( asNodeName, asNameAttribute, asNameValue, true );
		}

		/// <summary>
		/// Add new node to xml tree and to tree view.
		/// </summary>
		/// <param name="asNodeName">Node name.</param>
		/// <param name="asNameAttribute">Node name attribute.</param>
		/// <param name="asNameValue">Node name attribute value.</param>
		/// <param name="abFireRefresh">Refresh flag (Not to refresh while group adding).</param>
		/// <returns>New xml element.</returns>
		protected XmlElement AddTreeNode( string asNodeName, string asNameAttribute, string asNameValue, bool abFireRefresh ) {
			XmlElement loNewElement = mxViewData.OwnerDocument.CreateElement( asNodeName );
	
			// The licence limits are checked against the whole tree before the element is
			// attached. If the check fails, the method returns null and callers must handle it.
			if( CryptoHelper.CheckLimits( ((Cylarel.TreeView.XmlTreeView) moTreeNode.TreeView).TreeData, loNewElement, License ) == true ) {
				mxViewData.AppendChild( loNewElement );
				// The IsNew mark keeps RefreshTree from querying this element and stays until
				// ApplyChanges succeeds.
				loNewElement.SetAttribute( "Cylarel.IsNew", Boolean.TrueString );
				
				if( asNameAttribute != null ) {
					loNewElement.SetAttribute( asNameAttribute, asNameValue );
				}
				
				// Subclasses see the element after it is attached and named, but before it reaches
				// the tree view.
				this.PreprocessNewNode( loNewElement );

				if( moTreeNode != null ) {
					XmlTreeView myTreeView = (XmlTreeView) this.moTreeNode.TreeView;
					myTreeView.AddTreeNode( moTreeNode, loNewElement );
					if( abFireRefresh ) {
						myTreeView.FireRefresh( moTreeNode, true, true, true );
						// The last child is selected on the assumption that it is the node just
						// added.
						myTreeView.SelectNode( moTreeNode.Nodes[moTreeNode.Nodes.Count - 1] );
					}
				}
				m_bDataChanged = true;
			}
			else {
				loNewElement = null;
			}
			return loNewElement;
		}

		/// <summary>
		/// Delete view node from xml tree and from tree view.
		/// </summary>
		/// <param name="asMessage">Delete conformation message.</param>
		protected void DeleteViewNode( string asMessage ) {
			if( MessageBox.Show( "Are you sure you want to delete the " + asMessage + "?",
				LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ) {
				// The element is marked to be skipped rather than removed from the XML, so the
				// deletion still counts as a data change to save.
				mxViewData.SetAttribute( "Cylarel.TreeView.Skip", Boolean.TrueString );
				m_bDataChanged = true;
				SetFormDataChanged( true );

				XmlTreeView myTreeView = (XmlTreeView) this.moTreeNode.TreeView;
				TreeNode loParent = moTreeNode.Parent;
				TreeNode loSelectNode = null;

				// The node to select is chosen before removal, because NextNode and PrevNode are
				// no longer available once the node has been detached. The order is next sibling,
				// then previous sibling, then the parent.
				if( this.moTreeNode.NextNode != null ) {
					loSelectNode = this.moTreeNode.NextNode;
				}
				else if( this.moTreeNode.PrevNode != null ) {
					loSelectNode = this.moTreeNode.PrevNode;
				}
				else {
					loSelectNode = loParent;
				}

				// commit node delete
				if( loParent != null ) {
					loParent.Nodes.Remove( moTreeNode );
					myTreeView.FireRefresh( loParent, true, true, true );
				}
				else {
					// A root node has no parent to refresh, so it is only removed from the tree
					// view.
					myTreeView.Nodes.Remove( moTreeNode );
				}

				myTreeView.SelectNode( loSelectNode );
			}
		}

		#region Common Nodes Processing
		/// <summary>
		/// Fills license format xml element.
		/// </summary>
		/// <param name="aoRow">The license format data set row.</param>
		/// <param name="axFormat">The license format data xml element.</param>
		protected void FillLicenseFormat( LicenseFormatDataset.LicenseFormatRow aoRow, XmlElement axFormat ) {
			axFormat.SetAttribute( "Attribute", aoRow.Attribute );
			axFormat.SetAttribute( "Validator", aoRow.Validator );
			axFormat.SetAttribute( "Label", aoRow.Label );
			axFormat.SetAttribute("Control", aoRow.Control);
			// Readonly is written with bool.ToString, giving "True" or "False".
			axFormat.SetAttribute( "Readonly", aoRow.Readonly.ToString() );
		}
		#endregion

		/// <summary>
		/// Toolbar buttons for a current view.
		/// </summary>
		public override ArrayList ToolbarButtons {
			get { return maButtons;	}
		}

		/// <summary>
		/// Toolbar image list.
		/// </summary>
		public override ImageList ToolbarImageList {
			get { return ilMain; }
		}

		internal string Compose( string asToCompose ) {
			return CryptoHelper.Compose( asToCompose );
		}

		internal string DeCompose( string asToDeCompose ) {
			return CryptoHelper.DeCompose( asToDeCompose );
		}
	}
}
