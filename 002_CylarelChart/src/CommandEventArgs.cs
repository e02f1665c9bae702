/*
 * Event data carrying the XML command element kept in a button's Tag; the constructor casts the
 * Tag, so a Tag that is not an XmlElement throws InvalidCastException.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Cylarel.Chart
{

	public class CommandEventArgs :EventArgs
	{
		#region Member Variables
		XmlElement m_xCommand;
		#endregion


		#region Constructors
		public CommandEventArgs( Button aoButton )
		{
			this.m_xCommand = (XmlElement)aoButton.Tag;
		}
		#endregion
		#region Properties
		public XmlElement Command
		{
			get
			{
				return this.m_xCommand;
			}
		}


		#endregion


	}

}
