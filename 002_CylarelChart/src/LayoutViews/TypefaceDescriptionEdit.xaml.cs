/*
 * Edits a TypefaceDescription through four combo boxes: one lists the system font families and the
 * others list shared, fixed sets of font styles, weights and stretches. When the
 * TypefaceDescription dependency property changes, the change callback makes the new description
 * the data context, selects its values in the combo boxes and raises the bubbling
 * TypefaceDescriptionChanged event. The selection handlers write the user's choices back into that
 * same description object. The m_bAcceptChanges flag ties the two directions together: it stays
 * false while values are pushed into the combo boxes, so those selections are not written back
 * into the description.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Cylarel.Chart.Layouts;
using System.Windows.Media;

namespace Cylarel.Chart.LayoutViews
{
    /// <summary>
    /// TypefaceDescriptionEdit user control class
    /// </summary>
    public partial class TypefaceDescriptionEdit : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// These lists are static and filled once, so every instance of the control offers the same
        /// choices; the public getters return these same list objects, so a caller that changes one
        /// changes the choices for controls created afterwards.
        /// </summary>
        static private readonly List<FontStyle> m_lstFontStyles = new List<FontStyle>();
        static private readonly List<FontWeight> m_lstFontWeights = new List<FontWeight>();
        static private readonly List<FontStretch> m_lstFontStretches = new List<FontStretch>();

        /// <summary>
        /// Defaults to null; while the value is null the combo boxes are filled but nothing is
        /// selected or written back.
        /// </summary>
        public static readonly DependencyProperty TypefaceDescriptionProperty =
            DependencyProperty.Register("TypefaceDescription",
                                        typeof(TypefaceDescription),
                                        typeof(TypefaceDescriptionEdit),
                                        new PropertyMetadata(null, new PropertyChangedCallback(TypefaceDescriptionDependencyPropertyChanged)));
        /// <summary>
        /// Bubbling event, so containers above the control can handle it without a reference to the
        /// control.
        /// </summary>
        public static readonly RoutedEvent TypefaceDescriptionChangedEvent = EventManager.RegisterRoutedEvent("TypefaceDescriptionChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<TypefaceDescription>), typeof(TypefaceDescriptionEdit));

        /// <summary>
        /// The insertion order below is the order shown in the combo boxes, because SetTypefaceList
        /// adds items in list order.
        /// </summary>
        static TypefaceDescriptionEdit()
        {
            m_lstFontStyles.Add(System.Windows.FontStyles.Italic);
            m_lstFontStyles.Add(System.Windows.FontStyles.Normal);
            m_lstFontStyles.Add(System.Windows.FontStyles.Oblique);

            m_lstFontWeights.Add(System.Windows.FontWeights.Black);
            m_lstFontWeights.Add(System.Windows.FontWeights.Bold);
            m_lstFontWeights.Add(System.Windows.FontWeights.ExtraBold);
            m_lstFontWeights.Add(System.Windows.FontWeights.ExtraLight);
            m_lstFontWeights.Add(System.Windows.FontWeights.Light);
            m_lstFontWeights.Add(System.Windows.FontWeights.Medium);
            m_lstFontWeights.Add(System.Windows.FontWeights.Normal);
            m_lstFontWeights.Add(System.Windows.FontWeights.SemiBold);
            m_lstFontWeights.Add(System.Windows.FontWeights.Thin);

            m_lstFontStretches.Add(System.Windows.FontStretches.Condensed);
            m_lstFontStretches.Add(System.Windows.FontStretches.Expanded);
            m_lstFontStretches.Add(System.Windows.FontStretches.ExtraCondensed);
            m_lstFontStretches.Add(System.Windows.FontStretches.ExtraExpanded);
            m_lstFontStretches.Add(System.Windows.FontStretches.Normal);
            m_lstFontStretches.Add(System.Windows.FontStretches.SemiCondensed);
            m_lstFontStretches.Add(System.Windows.FontStretches.SemiExpanded);
            m_lstFontStretches.Add(System.Windows.FontStretches.UltraCondensed);
            m_lstFontStretches.Add(System.Windows.FontStretches.UltraExpanded);
        }

        /// <summary>
        /// Set to false only inside OnTypefaceDescriptionChanged while it moves the description's
        /// values into the combo boxes; the selection handlers check it so that this sync is not
        /// written back into the description.
        /// </summary>
        private bool m_bAcceptChanges = true;

        /// <summary>
        /// Constructor for the class
        /// </summary>
        public TypefaceDescriptionEdit()
        {

            InitializeComponent();
            // Must come after InitializeComponent, because the combo boxes it fills are the named
            // elements created there.
            InitializeContent();

        }

        /// <summary>
        /// Initialize the content
        /// </summary>
        private void InitializeContent()
        {
            //  Fill font family combo box
            ICollection<FontFamily> loFontCollection = Fonts.SystemFontFamilies;
            foreach (FontFamily loFont in loFontCollection)
            {
                // Each family is wrapped so the combo box shows its Source name and a matching
                // tooltip.
                FontFamilyItem loItem = new FontFamilyItem(loFont);
                m_oFontFamily.Items.Add(loItem);
            }

            //  Fill font style combo box
            SetTypefaceList(m_oFontStyle, FontStyles);

            //  Fill font weight combo box
            SetTypefaceList(m_oFontWeight, FontWeights);

            //  Fill font stretch combo box
            SetTypefaceList(m_oFontStretch, FontStretches);
        }

        /// <summary>
        /// Set the typeface list
        /// </summary>
        private void SetTypefaceList(ComboBox aoBox, System.Collections.ICollection aoItemCollection)
        {
            // A null box or collection leaves the combo box empty and raises no error.
            if (aoBox == null ||
                aoItemCollection == null)
            {
                return;
            }

            foreach (object loFont in aoItemCollection)
            {
                aoBox.Items.Add(loFont);
            }
        }


        /// <summary>
        /// Get the font styles
        /// </summary>
        public static List<FontStyle> FontStyles
        {
            get { return m_lstFontStyles; }
        }

        /// <summary>
        /// Get the font weights
        /// </summary>
        public static List<FontWeight> FontWeights
        {
            get { return m_lstFontWeights; }
        }

        /// <summary>
        /// Get the font stretches
        /// </summary>
        public static List<FontStretch> FontStretches
        {
            get { return m_lstFontStretches; }
        }

        public TypefaceDescription TypefaceDescription
        {
            get
            {
                return (TypefaceDescription)GetValue(TypefaceDescriptionProperty);
            }
            set
            {
                TypefaceDescription loTypefaceDescription =
                    (TypefaceDescription)GetValue(TypefaceDescriptionProperty);
                if (loTypefaceDescription != value)
                {
                    // SetValue also runs the property-changed callback, which raises the routed
                    // event for this change.
                    SetValue(TypefaceDescriptionProperty, value);
                }
            }
        }

        public event RoutedPropertyChangedEventHandler<TypefaceDescription> TypefaceDescriptionChanged
        {
            add
            {
                // Handlers are stored on the routed event, so they receive what RaiseEvent sends
                // in OnTypefaceDescriptionChanged.
                AddHandler(TypefaceDescriptionChangedEvent,
                    value);
            }
            remove
            {
                RemoveHandler(TypefaceDescriptionChangedEvent,
                    value);
            }
        }

        private static void TypefaceDescriptionDependencyPropertyChanged(
            DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // The static callback only casts and forwards to the virtual instance method, so
            // derived controls can override the reaction.
            TypefaceDescriptionEdit loEdit = (TypefaceDescriptionEdit)d;
            loEdit.OnTypefaceDescriptionChanged((TypefaceDescription)e.OldValue,
                (TypefaceDescription)e.NewValue);
        }


        protected virtual void OnTypefaceDescriptionChanged(
            TypefaceDescription oldTypefaceDescription,
            TypefaceDescription newTypefaceDescription)
        {
            RoutedPropertyChangedEventArgs<TypefaceDescription> args =
                new RoutedPropertyChangedEventArgs<TypefaceDescription>(oldTypefaceDescription, newTypefaceDescription);
            args.RoutedEvent = TypefaceDescriptionChangedEvent;

            // A null description skips the combo box sync, leaving the previous selections
            // visible, but the event below is still raised.
            if (newTypefaceDescription != null)
            {
                m_bAcceptChanges = false;

                if (this.DataContext != newTypefaceDescription)
                {
                    this.DataContext = newTypefaceDescription;
                    SetValue(TypefaceDescriptionProperty, newTypefaceDescription);
                }

                //  Propagate values
                foreach (FontFamilyItem loItem in m_oFontFamily.Items)
                {
                    // Families are matched by their Source string; if no item matches, the family
                    // combo box keeps its previous selection.
                    if (loItem.ToString() == newTypefaceDescription.FontFamily)
                    {
                        m_oFontFamily.SelectedItem = loItem;
                        break;
                    }
                }

                // These selections work only when the description's values equal entries in the
                // static lists that filled the combo boxes.
                m_oFontStyle.SelectedItem = newTypefaceDescription.FontStyle;
                m_oFontWeight.SelectedItem = newTypefaceDescription.FontWeight;
                m_oFontStretch.SelectedItem = newTypefaceDescription.FontStretch;

                // Restored so that later selections by the user write into the description again.
                m_bAcceptChanges = true;
            }

            //  Raise routed event
            RaiseEvent(args);
        }

        private void FontFamilyChangedHandler(object sender, SelectionChangedEventArgs args)
        {
            // The tooltip follows the selection even while m_bAcceptChanges is false.
            m_oFontFamily.ToolTip = ((FontFamilyItem)m_oFontFamily.SelectedItem).ToolTip;

            if (m_bAcceptChanges && this.TypefaceDescription != null)
            {
                // This changes the existing description object in place; the dependency property
                // still holds the same object, so TypefaceDescriptionChanged is not raised for
                // edits made through the combo boxes.
                this.TypefaceDescription.FontFamily = m_oFontFamily.SelectedItem.ToString();
            }
        }

        private void FontStyleChangedHandler(object sender, SelectionChangedEventArgs args)
        {
            if (m_bAcceptChanges && this.TypefaceDescription != null)
            {
                // The combo box items are FontStyle values from the static list, so this cast
                // unboxes the selected entry.
                this.TypefaceDescription.FontStyle = (FontStyle)m_oFontStyle.SelectedItem;
            }
        }

        private void FontWeightChangedHandler(object sender, SelectionChangedEventArgs args)
        {
            if (m_bAcceptChanges && this.TypefaceDescription != null)
            {
                this.TypefaceDescription.FontWeight = (FontWeight)m_oFontWeight.SelectedItem;
            }
        }

        private void FontStretchChangedHandler(object sender, SelectionChangedEventArgs args)
        {
            if (m_bAcceptChanges && this.TypefaceDescription != null)
            {
                this.TypefaceDescription.FontStretch = (FontStretch)m_oFontStretch.SelectedItem;
            }
        }

    }

    /// <summary>
    /// Custom class to display strings for font families
    /// </summary>
    public class FontFamilyItem : ComboBoxItem
    {
        private FontFamily m_oFont;

        public FontFamilyItem(FontFamily aoFont)
        {
            m_oFont = aoFont;

            // Content and tooltip both show the family's Source name; ToString returns that name,
            // and it is the string stored in TypefaceDescription.FontFamily.
            this.Content = this.ToString();
            this.ToolTip = new ToolTip() { Content = this.ToString() };
        }

        public override string ToString()
        {
            return m_oFont.Source;
        }

        public FontFamily FontFamily
        {
            get { return m_oFont; }
        }

    }


}
