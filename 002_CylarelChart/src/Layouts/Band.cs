using System;
using System.Xml;

namespace Cylarel.Chart.Layouts
{
   /// <summary>
   /// A Band defines a region in the chart area that will have its own fill color...
   /// </summary>
   public class Band : BaseLayoutComponent
   {
      #region Constructors...

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="aoChartControl">the ChartControl</param>
      /// <param name="aoParent">the parent layout component</param>
      public Band(ChartControl aoChartControl, BaseLayoutComponent aoParent)
         : base(aoChartControl, aoParent)
      {
         // Create the layout managers...
         m_oFill = new Fill(m_ChartControl, this);
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="aoChartControl">the ChartControl</param>
      /// <param name="aoParent">the parent layout component</param>
      /// <param name="asXmlElementName">a partial xml element tag name</param>
      public Band(ChartControl aoChartControl, BaseLayoutComponent aoParent, string asXmlElementName)
         : this(aoChartControl, aoParent)
      {
         // Overrides the default "Band" tag, so the same class can be saved and loaded under a
         // different element name.
         m_sXmlElementName = asXmlElementName;
      }

      #endregion

      #region Data members

      private string m_sName;
      private string m_sBottom;
      private string m_sTop;
      private string m_sLeftName;
      private string m_sCenterName;
      private string m_sRightName;
      private Fill m_oFill;
      private string m_sXmlElementName = "Band";

      #endregion

      #region Public methods

      /// <summary>
      /// Sets the defaults for this object.
      /// </summary>
      public override void SetDefaults()
      {
         // Resets to empty strings, whereas a load in Override mode sets missing values to null;
         // code reading these fields sees both forms.
         m_sTop = "";
         m_sBottom = "";
         m_sName = "";
         m_sLeftName = "";
         m_sCenterName = "";
         m_sRightName = "";
         
         m_oFill.SetDefaults();
      }

      #endregion

      #region Internal Methods

      /// <summary>
      /// Returns the xml element name
      /// </summary>
      internal override string XmlElementName
      {
         get { return m_sXmlElementName; }
      }

      /// <summary> 
      /// Writes the layout properties to the supplied xml layout element. 
      /// </summary> 
      /// <param name="axLayoutElement">The layout element to use for output.</param> 
      public override void GetLayoutProperties(XmlElement axLayoutElement)
      {
         // Set the current layout properties...
         SetRemoveAttribute(axLayoutElement, "Name", m_sName);
         SetRemoveAttribute(axLayoutElement, "Bottom", m_sBottom);
         SetRemoveAttribute(axLayoutElement, "Top", m_sTop);
         SetRemoveAttribute(axLayoutElement, "LeftImage", m_sLeftName);
         SetRemoveAttribute(axLayoutElement, "CenterImage", m_sCenterName);
         SetRemoveAttribute(axLayoutElement, "RightImage", m_sRightName);
      }

      /// <summary> 
      /// Sets the layout properties from the supplied xml layout element. 
      /// </summary> 
      /// <param name="axLayoutElement">The layout element to use for input.</param> 
      /// <param name="aeXmlLoadMode">The load mode.</param> 
      public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
      {
         // Get the base values...
         if (aeXmlLoadMode == XmlLoadMode.Overload)
         {
            if (axLayoutElement.HasAttribute("Name")) { m_sName = axLayoutElement.GetAttribute("Name"); }
            if (axLayoutElement.HasAttribute("Bottom")) { m_sBottom = axLayoutElement.GetAttribute("Bottom"); }
            if (axLayoutElement.HasAttribute("Top")) { m_sTop = axLayoutElement.GetAttribute("Top"); }
            if (axLayoutElement.HasAttribute("LeftImage")) { m_sLeftName = axLayoutElement.GetAttribute("LeftImage"); }
            if (axLayoutElement.HasAttribute("CenterImage")) { m_sCenterName = axLayoutElement.GetAttribute("CenterImage"); }
            if (axLayoutElement.HasAttribute("RightImage")) { m_sRightName = axLayoutElement.GetAttribute("RightImage"); }
         }
         else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
         {
            // Override modes reset each attribute that is absent from the element to null, while
            // Overload keeps the current value, so loading a partial layout in Override
            // mode clears Name, Bottom, Top and the image names that it does not mention.
            m_sName = axLayoutElement.HasAttribute("Name") ? axLayoutElement.GetAttribute("Name") : null;
            m_sBottom = axLayoutElement.HasAttribute("Bottom") ? axLayoutElement.GetAttribute("Bottom") : null;
            m_sTop = axLayoutElement.HasAttribute("Top") ? axLayoutElement.GetAttribute("Top") : null;
            m_sLeftName = axLayoutElement.HasAttribute("LeftImage") ? axLayoutElement.GetAttribute("LeftImage") : null;
            m_sCenterName = axLayoutElement.HasAttribute("CenterImage") ? axLayoutElement.GetAttribute("CenterImage") : null;
            m_sRightName = axLayoutElement.HasAttribute("RightImage") ? axLayoutElement.GetAttribute("RightImage") : null;
         }

         // Load the Fill...
         XmlElement oElement = (XmlElement)axLayoutElement.SelectSingleNode(m_oFill.XmlElementName);
         if (oElement != null)
         {
            // A Fill child can carry its own Cylarel.Chart.LoadMode attribute, which takes
            // precedence over the mode passed in; Enum.Parse throws if that attribute holds a name
            // that is not an XmlLoadMode member.
            XmlLoadMode eMode = (oElement.HasAttribute("Cylarel.Chart.LoadMode")) ? (XmlLoadMode)(Enum.Parse(typeof(XmlLoadMode), oElement.GetAttribute("Cylarel.Chart.LoadMode"))) : aeXmlLoadMode;
            m_oFill.SetLayoutProperties(oElement, eMode); 
         }
         else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.Delete)
         {
            m_oFill.SetDefaults();
         }
      }

      /// <summary>
      /// Append the layout elements to the input element
      /// </summary>
      /// <param name="axParent">the parent</param>
      /// <returns>the appended element</returns>
      public override XmlElement AppendLayoutElement(XmlNode axParent)
      {
         XmlElement oElement = base.AppendLayoutElement(axParent);
         // The fill is written as a child of the band element, which is where SetLayoutProperties
         // looks for it on load.
         if (oElement != null) { m_oFill.AppendLayoutElement(oElement); }

         return oElement;
      }

      /// <summary>
      /// Adds the given region to this layout component as long as it is not already there
      /// </summary>
      /// <param name="aoRegion">the region to add</param>
      internal override void AddRegion(Regions.BaseChartRegion aoRegion)
      {
         // The fill receives each region once, in step with the base collection, so a repeated
         // call for the same region adds it to neither.
         if (!m_Regions.ContainsKey(aoRegion))
         {
            base.AddRegion(aoRegion);
            m_oFill.AddRegion(aoRegion);
         }
      }

      /// <summary>
      /// Disposes of the event handlers and managers
      /// </summary>
      public override void Dispose()
      {
         base.Dispose();
         m_oFill.Dispose();
      }

      #endregion

      #region Public Properties

      /// <summary>
      /// Gets/sets the name of this band
      /// </summary>
      public string Name
      {
         get { return m_sName ; }
         set
         {
            m_sName = value;
            UpdateChart();
            OnPropertyChanged("Name");
         }
      }

      /// <summary>
      /// Gets/sets the Bottom of the band.
      /// </summary>
      public string Bottom
      {
         get { return m_sBottom; }
         set
         {
            m_sBottom = value; 
            UpdateChart();
            OnPropertyChanged("Bottom");
         }
      }

      /// <summary>
      /// Gets/sets the top of the band
      /// </summary>
      public string Top
      {
         get { return m_sTop; }
         set
         {
            m_sTop = value; 
            UpdateChart();
            OnPropertyChanged("Top");
         }
      }

      /// <summary>
      /// Gets the bottom as a number 
      /// </summary>
      public double BottomNumber
      {
         // An empty, null or unparsable Bottom becomes NaN rather than zero, so callers can tell
         // an unset bound from a real zero.
         get { return ResourceLoader.GetDouble(m_sBottom, double.NaN); }
         // Writing the number goes through Bottom, so the chart updates and a "Bottom" change
         // notification is raised, just as with a string assignment.
         set { Bottom = value.ToString(); }
      }

      /// <summary>
      /// Gets the top as a number
      /// </summary>
      public double TopNumber
      {
         get { return ResourceLoader.GetDouble(m_sTop, double.NaN); }
         set { Top = value.ToString(); }
      }

      /// <summary>
      /// Gets/sets the image files of a frame band (Frame's Top, Middle, Bottom): its left,
      /// centre and right parts.
      /// </summary>
      public string LeftName
      {
         get { return m_sLeftName; }
         set { m_sLeftName = value; UpdateChart(); OnPropertyChanged("LeftName"); }
      }

      public string CenterName
      {
         get { return m_sCenterName; }
         set { m_sCenterName = value; UpdateChart(); OnPropertyChanged("CenterName"); }
      }

      public string RightName
      {
         get { return m_sRightName; }
         set { m_sRightName = value; UpdateChart(); OnPropertyChanged("RightName"); }
      }

      /// <summary>
      /// Gets the fill of this band.
      /// </summary>
      public Fill Fill
      {
         get { return m_oFill; }
      }

      #endregion
   }
}
