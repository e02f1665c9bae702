using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Cylarel.Chart.Regions;
using System.Reflection;
using System.Xml;
using System.ComponentModel;

namespace Cylarel.Chart.Layouts {
    /// <summary>
    /// Base layout component class.
    /// </summary>    
    public abstract class BaseLayoutComponent : INotifyPropertyChanged {
        /// <summary>
        /// Chart control this layout component is assigned to.
        /// </summary>
        protected ChartControl m_ChartControl;
        /// <summary>
        /// Layout element in chart manager XML.
        /// </summary>
        internal abstract string XmlElementName { get; }
        /// <summary>
        /// Parent layout component.
        /// </summary>
        protected BaseLayoutComponent m_ParentComponent;
        /// <summary>
        /// Auxiliary variable to hold property values.
        /// </summary>
        protected Dictionary<PropertyInfo, object> m_dctPropertyBackup;

        /// <summary>
        /// Regions this component belongs to.
        /// </summary>
        internal Dictionary<BaseChartRegion, BaseChartRegion> m_Regions;

        /// <summary>
        /// include to XML flag
        /// </summary>
        protected bool m_bIncludeToXml = true;
        /// <summary>
        /// Set while a component builds its children; one flag shared by all components.
        /// </summary>
        protected static bool m_bInitMode;
        /// <summary>
        /// Regions start empty. PassRegionsToChild may replace the parent later.
        /// </summary>
        public BaseLayoutComponent(ChartControl aoChartControl, BaseLayoutComponent aoParent) {
            m_ChartControl = aoChartControl;
            m_Regions = new Dictionary<BaseChartRegion, BaseChartRegion>();
            m_ParentComponent = aoParent;
        }
        /// <summary>
        /// include to XML flag
        /// </summary>
        public bool IncludeToXml {
            get {
                return m_bIncludeToXml;
            }
            set {
                m_bIncludeToXml = value;
            }
        }
        /// <summary>
        /// Number of regions this component is linked to.
        /// </summary>
        public virtual int RegionsCount {
            get {
                return m_Regions.Count;
            }
        }
        /// <summary>
        /// Gives a layout element an ID of its own (attribute "Chart.System.ID"), by which the
        /// parameters panel finds its copy in another document.
        /// </summary>
        public static void SetUniqueID(XmlElement axElement) {
            axElement.SetAttribute("Chart.System.ID", Guid.NewGuid().ToString());
        }
        /// <summary>
        /// The component of aoRoot's tree that a layout element stands for: the element's path
        /// below its document element is followed through the components' child components (the
        /// n-th element of a name is the n-th child component writing that name). Null when the
        /// path leaves the tree.
        /// </summary>
        public static BaseLayoutComponent GetComponent(BaseLayoutComponent aoRoot, XmlElement axElement) {
            List<XmlElement> loPath = new List<XmlElement>();
            for (XmlElement loElement = axElement; loElement != null && loElement != axElement.OwnerDocument.DocumentElement; loElement = loElement.ParentNode as XmlElement) {
                loPath.Insert(0, loElement);
            }
            BaseLayoutComponent loComponent = aoRoot;
            foreach (XmlElement loStep in loPath) {
                if (loComponent == null) {
                    break;
                }
                int liIndex = loStep.SelectNodes("preceding-sibling::" + loStep.Name).Count;
                List<BaseLayoutComponent> loChildren = new List<BaseLayoutComponent>();
                foreach (PropertyInfo loProperty in loComponent.GetType().GetProperties()) {
                    if (typeof(BaseLayoutComponent).IsAssignableFrom(loProperty.PropertyType) && loProperty.GetIndexParameters().Length == 0) {
                        loChildren.Add((BaseLayoutComponent)loProperty.GetValue(loComponent, null));
                    }
                }
                if (loComponent is System.Collections.IEnumerable) {
                    foreach (object loChild in (System.Collections.IEnumerable)loComponent) {
                        loChildren.Add(loChild as BaseLayoutComponent);
                    }
                }
                loComponent = null;
                foreach (BaseLayoutComponent loChild in loChildren) {
                    if (loChild != null && loChild.XmlElementName == loStep.LocalName && liIndex-- == 0) {
                        loComponent = loChild;
                        break;
                    }
                }
            }
            return loComponent;
        }
        /// <summary>
        /// Sets default values.
        /// </summary>
        public abstract void SetDefaults();
        /// <summary>
        /// Gets layout elements properties in XML format.
        /// </summary>
        /// <param name="axLayoutElement">
        /// Layout element where to save properties.
        /// </param>
        public abstract void GetLayoutProperties(XmlElement axLayoutElement);
        /// <summary>
        /// Saves layout elements properties in XML format.
        /// </summary>
        /// <param name="axLayoutElement">
        /// Layout element where to save properties.
        /// </param>        
        /// <param name="aeXmlLoadMode">
        /// How to load/merge XML data with current instance. see XmlLoadMode.
        /// </param>
        public abstract void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode);
        /// <summary>
        /// Adds layout element to xml structure.
        /// </summary>
        /// <param name="axParent">
        /// Xml parent.
        /// </param>
        /// <returns>
        /// Layout element.
        /// </returns>
        public virtual XmlElement AppendLayoutElement(XmlNode axParent) {

            // Returns null and appends nothing when IncludeToXml is false, so callers must check
            // the result. axParent must belong to a document, because OwnerDocument is null for an
            // XmlDocument itself.
            XmlElement loLayoutElement = null;
            if (m_bIncludeToXml) {
                loLayoutElement = (XmlElement)axParent.AppendChild(axParent.OwnerDocument.CreateElement(this.XmlElementName));

                GetLayoutProperties(loLayoutElement);
            }
            return loLayoutElement;
        }
        /// <summary>
        /// Assosiates region with this layout element.
        /// </summary>
        /// <param name="aoRegion">
        /// Region to add.
        /// </param>
        internal virtual void AddRegion(BaseChartRegion aoRegion) {
            // A region that is already linked is ignored. A frame region replaces all others. A
            // chart or graph region is not added while a frame region is held. A graph region is
            // also not added while a chart region is held. A label region is not added while a
            // graph region is held. Other region types are always added.
            if (!m_Regions.ContainsKey(aoRegion)) {
                Boolean bAddRegion = true;
                // if the new region is a frame region, empty the regions list this layout belongs to
                if (aoRegion is FrameRegion) {
                    // remove all the regions
                    foreach (BaseChartRegion loRegion in m_Regions.Values) {
                        // Both sides of each link are dropped before the frame is added, so the
                        // old regions stop holding this component.
                        loRegion.RemoveLayoutComponent(this);
                    }
                    m_Regions.Clear();
                } else if (aoRegion is ChartRegion || aoRegion is GraphRegion) {
                    //if the new region is a chart or graph region, check whether there's already a frame region
                    foreach (BaseChartRegion loRegion in m_Regions.Keys) {
                        // if the layout already belongs to a frame region, then only this region will be updated. No need to add another one
                        if (loRegion is FrameRegion) {
                            bAddRegion = false;
                            break;
                        }
                    }

                    if (aoRegion is GraphRegion) {
                        // check if we have already got a chart region or not.
                        foreach (BaseChartRegion loRegion in m_Regions.Keys) {
                            if (loRegion is ChartRegion) {
                                bAddRegion = false;
                                break;
                            }
                        }
                    }
                } else if (aoRegion is LabelRegion) {
                    // if the new region is a label region, check whether there's already a graph region

                    foreach (BaseChartRegion loRegion in m_Regions.Keys) {
                        // if the layout already belongs to a graph region, then only this region will be updated. No need to add another one
                        if (loRegion is GraphRegion) {
                            bAddRegion = false;
                            break;
                        }
                    }
                }

                if (bAddRegion) {
                    // Links are two-way, and the region's own list must match m_Regions.
                    m_Regions[aoRegion] = aoRegion;
                    // also we should add a layout to the region list
                    aoRegion.AddLayoutComponent(this);
                }
            }
        }
        /// <summary>
        /// Removes association with region.
        /// </summary>
        /// <param name="aoRegion">
        /// Region to remove.
        /// </param>
        internal void RemoveRegion(BaseChartRegion aoRegion) {
            // Null is ignored. A region that is not linked is still asked to drop this component.
            if (aoRegion != null) {
                m_Regions.Remove(aoRegion);
                // also we should remove the layout from the region list
                aoRegion.RemoveLayoutComponent(this);
            }
        }
        /// <summary>
        /// Passes parent regions to child. 
        /// </summary>
        /// <param name="aoChildComponent">
        /// Child component.
        /// </param>
        internal void PassRegionsToChild(BaseLayoutComponent aoChildComponent) {

            if (aoChildComponent != null) {
                // The child is always reparented to this component.
                if (aoChildComponent.m_ParentComponent == null ||
                    aoChildComponent.m_ParentComponent != this) {
                    aoChildComponent.m_ParentComponent = this;
                }
                // Each region goes through the child's AddRegion, so the frame, chart, graph and
                // label rules may leave some regions out.
                foreach (BaseChartRegion loRegion in m_Regions.Values) {
                    aoChildComponent.AddRegion(loRegion);
                }
            }
        }
        /// <summary>
        /// Disposes this layout component.
        /// </summary>
        public virtual void Dispose() {
            // Unlinks from every region on both sides, then drops the backup and the parent. The
            // chart control reference is kept.
            foreach (BaseChartRegion loRegion in m_Regions.Values) {
                loRegion.RemoveLayoutComponent(this);
            }
            m_Regions.Clear();
            if (m_dctPropertyBackup != null) {
                m_dctPropertyBackup.Clear();
                m_dctPropertyBackup = null;
            }
            m_ParentComponent = null;
        }
        /// <summary>
        /// Chart control, this layout component is assigned to.
        /// </summary>
        public ChartControl ChartControl {
            get {
                return m_ChartControl;
            }
        }
        /// <summary>
        /// Updates chart control, this layout component is assigned to.
        /// </summary>
        public void UpdateChart() {
            // Listeners are told of the change even when no region is linked or layout is
            // suspended.
            if (m_ChartControl != null) {
                m_ChartControl.RaiseLayoutChangedEvent(this);
            }
            if (m_Regions.Count > 0 && m_ChartControl != null) {
                // Support changing collection during iteration
                BaseChartRegion[] lRegions = new BaseChartRegion[m_Regions.Values.Count];
                m_Regions.Values.CopyTo(lRegions, 0);
                // Works on the copy from last to first. Regions unlinked during the pass are still
                // refreshed, while regions added during it are not.
                for (int i = lRegions.Length - 1; i >= 0; i--) {                                        
                    BaseChartRegion loRegion = lRegions[i];
                    if (loRegion != null) {
                        // While layout is suspended, regions are only queued on the chart control
                        // for later invalidation.
                        if (!m_ChartControl.LayoutSuspended) {
                            loRegion.IsUpdated = false;
                            loRegion.IsArranged = false;
                            loRegion.UpdateRegion();
                            loRegion.InvalidateVisual();
                            // The arrange size is the explicit Width and Height when both are set,
                            // otherwise the actual size, otherwise zero. The position comes from
                            // the Canvas attached properties.
                            if (!Double.IsNaN(loRegion.Width) && !Double.IsNaN(loRegion.Height)) {
                                loRegion.Arrange(new System.Windows.Rect(Canvas.GetLeft(loRegion), Canvas.GetTop(loRegion), loRegion.Width, loRegion.Height));
                            } else if (!Double.IsNaN(loRegion.ActualHeight) && !Double.IsNaN(loRegion.ActualWidth)) {
                                loRegion.Arrange(new System.Windows.Rect(Canvas.GetLeft(loRegion), Canvas.GetTop(loRegion), loRegion.ActualWidth, loRegion.ActualHeight));
                            } else {
                                loRegion.Arrange(new System.Windows.Rect(Canvas.GetLeft(loRegion), Canvas.GetTop(loRegion), 0, 0));
                            }
                            // IsArranged was cleared above. If Arrange left it false, the elements
                            // are arranged directly.
                            if (!loRegion.IsArranged) {
                                loRegion.ArrangeElements();
                            }
                        } else {
                            m_ChartControl.AddRegionToInvalidate(loRegion);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Gets parent component.
        /// </summary>
        internal BaseLayoutComponent Parent {
            get {
                return m_ParentComponent;
            }
        }
        /// <summary>
        /// Utility method - sets XML attribute or removes it if value is null.
        /// </summary>
        protected void SetRemoveAttribute(XmlElement axElement, String asAttributeName, String asAttributeValue) {
            // A null element is ignored. Only a null value removes the attribute, and an empty
            // string is written as is.
            if (axElement != null) {
                if (asAttributeValue != null) {
                    axElement.SetAttribute(asAttributeName, asAttributeValue);
                } else {
                    axElement.RemoveAttribute(asAttributeName);
                }
            }
        }
        /// <summary>
        /// Copy properties values from another BaseLayoutComponent
        /// </summary>
        /// <param name="aoCopy">
        /// layout component to copy
        /// </param>
        public virtual void CopyPropertiesFrom(BaseLayoutComponent aoCopy) {
            // Runtime types must match exactly, otherwise ArgumentException is thrown. A null
            // aoCopy throws NullReferenceException here.
            if (this.GetType().Equals(aoCopy.GetType())) {
                Type loType = this.GetType();
                PropertyInfo[] loProperties = loType.GetProperties();

                foreach (PropertyInfo loProperty in loProperties) {
                    // Image and BitmapImage properties are never copied. Indexers are skipped by
                    // the parameter check.
                    if (loProperty.CanRead && loProperty.PropertyType != typeof(System.Windows.Media.Imaging.BitmapImage) &&
                                loProperty.PropertyType != typeof(Image)) {
                        MethodInfo loMethodInfo = loProperty.GetGetMethod();
                        if (loMethodInfo.IsPublic && loMethodInfo.GetParameters().Length == 0) {
                            Object loValue = loProperty.GetValue(aoCopy, null);
                            // Writable values are assigned exactly as the source getter returns
                            // them, null included. No copy is made here.
                            if (loProperty.CanWrite && !(loValue is BaseLayoutComponent)) {
                                MethodInfo loMethodInfoSet = loProperty.GetSetMethod();
                                if (loMethodInfoSet.IsPublic) {
                                    loProperty.SetValue(this, loValue, null);
                                }

                            } else if (loValue != null && loValue is BaseLayoutComponent) {
                                // Component-valued properties are copied into this instance's
                                // existing child instead of replacing it, so that child must not
                                // be null when the source's child is set.
                                BaseLayoutComponent loThis = (BaseLayoutComponent)loProperty.GetValue(this, null);

                                loThis.CopyPropertiesFrom((BaseLayoutComponent)loValue);
                            }
                        }
                    }
                }
            } else {
                String lsMessage = String.Format("Invalid argument type: {0}. {1} is awaited.", aoCopy.GetType(), this.GetType());
                throw new ArgumentException(lsMessage);
            }
        }
        /// <summary>
        /// Occurs when a property value changes. 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the PropertyChanged event.
        /// </summary>
        /// <param name="propName">
        /// Name of property.
        /// </param>
        protected void OnPropertyChanged(String propName) {
            // The local copy keeps the check and the call on the same delegate if a handler
            // unsubscribes in between.
            PropertyChangedEventHandler temp = PropertyChanged;
            if (temp != null) {
                temp(this, new PropertyChangedEventArgs(propName));
            }
        }
        /// <summary>
        /// Backup layout component properties.
        /// </summary>
        public virtual void BackupProperties() {
            if (m_dctPropertyBackup == null) {
                m_dctPropertyBackup = new Dictionary<PropertyInfo, object>();
            }

            // Only one snapshot is kept, and a new backup replaces the previous one.
            m_dctPropertyBackup.Clear();
            Type loType = this.GetType();
            PropertyInfo[] loProperties = loType.GetProperties();

            foreach (PropertyInfo loProperty in loProperties) {
                if (loProperty.CanRead && loProperty.PropertyType != typeof(System.Windows.Media.Imaging.BitmapImage)) {
                    MethodInfo loMethodInfo = loProperty.GetGetMethod();
                    if (loMethodInfo.GetParameters().Length == 0) {
                        Object loValue = loProperty.GetValue(this, null);
                        // Plain writable values are stored as the getter returns them.
                        // Component-valued properties are not stored but back themselves up, so a
                        // restore keeps the same child objects. Read-only values that are not
                        // components are not saved.
                        if (loProperty.CanWrite && !(loValue is BaseLayoutComponent)) {
                            m_dctPropertyBackup[loProperty] = loValue;
                        } else {
                            if (loValue != null && loValue is BaseLayoutComponent) {
                                ((BaseLayoutComponent)loValue).BackupProperties();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Restor layout component properties.
        /// </summary>
        public virtual void RestoreProperties() {
            // BackupProperties must have run first, because the dictionary is null before that and
            // after Dispose. Errors while restoring this component's own values are not caught.
            foreach (PropertyInfo loProperty in m_dctPropertyBackup.Keys) {
                Object loValue = m_dctPropertyBackup[loProperty];
                loProperty.SetValue(this, loValue, null);
            }
            Type loType = this.GetType();
            PropertyInfo[] loProperties = loType.GetProperties();

            foreach (PropertyInfo loProperty in loProperties) {
                if (loProperty.CanRead) {
                    MethodInfo loMethodInfo = loProperty.GetGetMethod();
                    if (loMethodInfo.GetParameters().Length == 0) {
                        // Failures from getters or child restores are swallowed, so a child that
                        // was never backed up is skipped silently.
                        try {
                            Object loValue = loProperty.GetValue(this, null);
                            if (loValue != null && loValue is BaseLayoutComponent) {
                                ((BaseLayoutComponent)loValue).RestoreProperties();
                            }
                        } catch {
                        }
                    }
                }
            }
        }
    }
}
