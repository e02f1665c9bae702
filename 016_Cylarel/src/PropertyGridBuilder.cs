/*
 * Produces and caches Telerik PropertyGrid definition collections for two kinds of input. For
 * ordinary objects, definitions come from an XML descriptor resource loaded once on first use and
 * matched by the object's full type name. Derived entries take their base entries first, and
 * nested properties are expanded recursively; results are cached per runtime Type. For extended
 * data providers, one definition is generated per property-set key and cached per
 * ExtendedPropertySet until RemoveCachedDefinitions drops it. Editor templates are XAML assembled
 * as XElement trees and parsed by LoadTemplate. SharedEditorTemplate is only read here, so those
 * editors stay null unless it is assigned elsewhere first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Xml;
using System.Xml.Linq;
using Cylarel.ShapeFileEditor.Resources;
using Telerik.Windows.Controls.Data.PropertyGrid;
using Telerik.Windows.Controls.Map;
using PropertyDefinition = Telerik.Windows.Controls.Data.PropertyGrid.PropertyDefinition;

internal static class PropertyGridBuilder
{
  internal static readonly System.Xml.Linq.XNamespace XmlNamespace;

  /// <summary>
  /// Cache keyed by runtime type; an entry is written only after a descriptor was found, so types
  /// without one are searched again on every call.
  /// </summary>
  private static Dictionary<Type, PropertyDefinitionCollection> descriptors;
  /// <summary>
  /// Cache keyed by property set; entries persist until RemoveCachedDefinitions is called for that
  /// set.
  /// </summary>
  private static Dictionary<ExtendedPropertySet, PropertyDefinitionCollection> extendedPropertiesDescriptors;

  private const int NUMBER_OF_NESTED_PROPERTIES = 5;

  /// <summary>
  /// Backing field for ResourceDocument; stays null until first access.
  /// </summary>
  private static XDocument propertiesDescriptor;
  /// <summary>
  /// Backing field for SharedEditorTemplate; one instance is handed to every property whose editor
  /// type is the shared type.
  /// </summary>
  private static DataTemplate copyLayerInfoCommandTemplate;

  static PropertyGridBuilder()
  {
    XmlNamespace = ResourceKeys.Namespace;

    descriptors = new Dictionary<Type, PropertyDefinitionCollection>();
    extendedPropertiesDescriptors = new Dictionary<ExtendedPropertySet, PropertyDefinitionCollection>();
  }

  internal static DataTemplate SharedEditorTemplate
  {
    get
    {
      return PropertyGridBuilder.copyLayerInfoCommandTemplate;
    }
    set
    {
      PropertyGridBuilder.copyLayerInfoCommandTemplate = value;
    }
  }

  /// <summary>
  /// The descriptor file is resolved as a relative application resource URI and parsed on first
  /// access, and the same XDocument is returned afterwards.
  /// </summary>
  internal static XDocument ResourceDocument
  {
    get
    {
      if(propertiesDescriptor == null)
      {
        propertiesDescriptor = XDocument.Load(Application.GetResourceStream(new Uri(ResourceKeys.DescriptorsFile, UriKind.Relative)).Stream);
      }

      return propertiesDescriptor;
    }
  }
  /// <summary>
  /// Calling this after a set's keys change makes the next GetProviderDefinitions call rebuild that
  /// set's definitions instead of returning stale ones.
  /// </summary>
  internal static void RemoveCachedDefinitions(ExtendedPropertySet propertySet)
  {
    if(extendedPropertiesDescriptors.ContainsKey(propertySet))
    {
      extendedPropertiesDescriptors.Remove(propertySet);
    }
  }

  /// <summary>
  /// Item must be non-null because its runtime type is the cache key and the lookup value. Returns
  /// null when the descriptor file has no matching entry.
  /// </summary>
  internal static PropertyDefinitionCollection GetPropertyDefinitions(object item)
  {
    PropertyDefinitionCollection propertiesDescription = null;

    if(PropertyGridBuilder.descriptors.TryGetValue(item.GetType(), out propertiesDescription))
    {
      return propertiesDescription;
    }

    // XDocument.Element reads only the root, so the root element must carry the ResourceKeys.Types
    // name. The match compares the Type attribute to the full, namespace-qualified type name.
    IEnumerable<XElement> descriptors = from types in ResourceDocument.Element(ResourceKeys.Types).Elements(ResourceKeys.Type)
                                        where types.Attribute(ResourceKeys.TypeAttribute).Value == item.GetType().FullName
                                    select types;

    var typeDescriptor = descriptors.FirstOrDefault();

    // Only the first matching entry is used; duplicates further down the file are ignored.
    if(typeDescriptor != null && (propertiesDescription = GetPropertiesDescriptors(typeDescriptor)) != null)
    {
      PropertyGridBuilder.descriptors[item.GetType()] = propertiesDescription;
    }

    return propertiesDescription;
  }

  /// <summary>
  /// Returns null when the provider has no ExtendedData. Otherwise it returns a collection that is
  /// cached even when empty, so an empty set is not rescanned.
  /// </summary>
  internal static PropertyDefinitionCollection GetProviderDefinitions(ExtendedDataProvider provider)
  {
      PropertyDefinitionCollection extendedPropertyDefinitions = null;

      if (provider.ExtendedData != null)
      {
          if (!extendedPropertiesDescriptors.TryGetValue(provider.ExtendedData.PropertySet, out extendedPropertyDefinitions))
          {
              extendedPropertyDefinitions = new PropertyDefinitionCollection();

              foreach(String key in provider.ExtendedData.PropertySet.Keys)
              {
                  // Keys containing an underscore are left out of the grid, e.g. "Area_2" is
                  // skipped while "Area" gets a definition.
                  if (!key.Contains("_"))
                  {
                      PropertyDefinition definition = GetPropertyDefinition(provider.ExtendedData.PropertySet, key);

                      if (definition != null)
                          extendedPropertyDefinitions.Add(definition);
                  }
              }

              extendedPropertiesDescriptors[provider.ExtendedData.PropertySet] = extendedPropertyDefinitions;
          }
      }

      return extendedPropertyDefinitions;
  }

  /// <summary>
  /// Serializes the element tree to text, including the namespace declarations its names need, and
  /// parses it with XamlReader. The as-cast yields null if the parsed root is not a DataTemplate.
  /// </summary>
  internal static DataTemplate LoadTemplate(XElement xaml)
  {
    DataTemplate template = null;

    using(StringReader stringReader = new StringReader(xaml.ToString()))
    {
      using(XmlTextReader xmlReader = new XmlTextReader(stringReader))
      {
        template = XamlReader.Load(xmlReader) as DataTemplate;
      }
    }

    return template;
  }

  /// <summary>
  /// Builds the collection for one descriptor entry, recursing through base entries first. When the
  /// IsDerived attribute is present, only its presence counts and its value is not read. The entry
  /// whose ExtendedType attribute equals this entry's DerivedFrom value is then resolved into a
  /// collection, and this entry's properties are appended to it. If no such entry exists, the
  /// recursion receives null and fails on its first attribute access.
  /// </summary>
  private static PropertyDefinitionCollection GetPropertiesDescriptors(XElement typeDescriptor, string sourcePrefix = null)
  {
    PropertyDefinitionCollection propertiesDefinition = null;

    if(typeDescriptor.Attribute(ResourceKeys.IsDerivedAttribute) != null)
    {
      var extendedTypeDescriptor = (from types in ResourceDocument.Element(ResourceKeys.ExtendedTypes).Elements(ResourceKeys.ExtendedType)
                                             where types.Attribute(ResourceKeys.ExtendedTypeAttribute).Value == typeDescriptor.Attribute(ResourceKeys.DerivedFromAttribute).Value
                                             select types).FirstOrDefault();

      propertiesDefinition = GetPropertiesDescriptors(extendedTypeDescriptor, sourcePrefix);
    }
    else
    {
      propertiesDefinition = new PropertyDefinitionCollection();
    }

    var definitions = typeDescriptor.Elements(ResourceKeys.PropertyDefinitionElement)
                                       .Select(x => x);

    // Order indexes continue after inherited ones. A base with three properties gets 0, 1 and 2,
    // and the derived entry's two properties get 3 and 4, so base properties sort first.
    var propertyOrderIndex = propertiesDefinition.Count;

    foreach(var property in definitions)
    {
      PropertyDefinition definition = GetPropertyDescriptor(property, sourcePrefix);
      definition.OrderIndex = propertyOrderIndex;
      propertiesDefinition.Add(definition);
      propertyOrderIndex++;
    }

    return propertiesDefinition;
  }

  /// <summary>
  /// Display name and description are looked up in LayerInfoProperties by the key in their
  /// attributes. An empty or missing resource falls back to the Name attribute, and a missing
  /// description falls back to the display name. The IsReadOnly attribute is required and must
  /// parse as a Boolean, for example "true" or "False", or Boolean.Parse throws.
  /// </summary>
  private static PropertyDefinition GetPropertyDescriptor(XElement propertyDescriptor, string sourcePrefix)
  {
    string sourcePropertyName = propertyDescriptor.Attribute(ResourceKeys.SourcePropertyAttribute).Value;

    string displayName = LayerInfoProperties.ResourceManager.GetString(propertyDescriptor.Attribute(ResourceKeys.DisplayNameAttribute).Value);

    displayName = string.IsNullOrEmpty(displayName) ? propertyDescriptor.Attribute(ResourceKeys.NameAttribute).Value : displayName;

    string description = LayerInfoProperties.ResourceManager.GetString(propertyDescriptor.Attribute(ResourceKeys.DescriptionAttribute).Value);

    description = string.IsNullOrEmpty(description) ? displayName : description;

    PropertyDefinition definition = new PropertyDefinition()
    {
      Binding = new Binding(sourcePropertyName),
      DisplayName = displayName,
      Description = description,
      IsReadOnly = Boolean.Parse(propertyDescriptor.Attribute(ResourceKeys.IsReadOnlyAttribute).Value),
    };

    // The EditorTemplate attribute only gates the editor, while the editor kind is read from the
    // Type attribute. The editor path gets the prefix but the Binding does not: with prefix
    // "Style" and property "Color", the editor binds "Style.Color" and the Binding is "Color".
    if(propertyDescriptor.Attribute(ResourceKeys.EditorTemplateAttribute) != null)
    {
      definition.EditorTemplate = GetEditorTemplate(propertyDescriptor.Attribute(ResourceKeys.TypeAttribute).Value, String.IsNullOrEmpty(sourcePrefix) ? sourcePropertyName : sourcePrefix + "." + sourcePropertyName);
    }

    if(propertyDescriptor.Attribute(ResourceKeys.HasNestedPropertiesAttribute) != null)
    {
      // The nested entry is chosen by matching its For attribute to this property's ElementType
      // attribute.
      var nestedPropertyDescriptor = (from types in ResourceDocument.Element(ResourceKeys.NestedProperties).Elements(ResourceKeys.NestedPropertiesType)
                                           where types.Attribute(ResourceKeys.ForElement).Value == propertyDescriptor.Attribute(ResourceKeys.ElementTypeAttribute).Value
                                           select types).FirstOrDefault();
      // The prefix passed down is this property's own name, not prefix plus name. A grandchild's
      // editor path therefore holds only its immediate parent, e.g. "Child.Grandchild". Nested
      // order indexes restart at 0 within the nested collection.
      foreach(var definitionItem in GetPropertiesDescriptors(nestedPropertyDescriptor, sourcePropertyName))
      {
        definition.NestedProperties.Add(definitionItem);
      }
    }

    return definition;
  }

  /// <summary>
  /// Maps an editor-type string to its builder. Null or empty input, or a type matching no
  /// constant, returns null, which leaves the property without an editor template.
  /// </summary>
  private static DataTemplate GetEditorTemplate(string type, string sourcePropertyName)
  {
    DataTemplate editorTemplate = null;

    if(!String.IsNullOrEmpty(type))
    {
      if(type == ResourceKeys.BooleanEditorType)
      {
        // Descriptor-driven boolean editors always get the two-way binding variant.
        editorTemplate = GetBooleanEditor(sourcePropertyName, true);
      }
      else if(type == ResourceKeys.CustomEditorType)
      {
        editorTemplate = GetCustomWithlRoundProvider(sourcePropertyName);
      }
      else if(type == ResourceKeys.PlainValueEditorType)
      {
        editorTemplate = GetPlainValueEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.SimpleLineStyleEditorType)
      {
        editorTemplate = GetSimpleLineStyleEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.LayerInfoCommandsEditorType)
      {
        editorTemplate = GetLayerInfoCommandsEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.FormattedValueEditorType)
      {
        editorTemplate = GetFormattedValueEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.ColorBrushEditorType)
      {
        editorTemplate = GetColorBrushEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.FontFormatEditorType)
      {
        // The font format editor takes no path, so every property of this kind gets the same
        // content.
        editorTemplate = GetFontFormatControl();
      }
      else if(type == ResourceKeys.DoubleWithMinusEditorType)
      {
        editorTemplate = GetDoubleWithMinusEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.ShowUnitInLabelEditorType)
      {
        editorTemplate = GetShowUintInLabelEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.EnumValueColorEditorType)
      {
        editorTemplate = GetEnumValueColorEditor(sourcePropertyName);
      }
      else if(type == ResourceKeys.SharedEditorType)
      {
        // Returns the externally assigned instance as is, so it may be null.
        editorTemplate = SharedEditorTemplate;
      }
    }

    return editorTemplate;
  }

  /// <summary>
  /// Builds a definition for one extended-data key, using the key as both display name and
  /// description. Every such definition is editable.
  /// </summary>
  private static PropertyDefinition GetPropertyDefinition(ExtendedPropertySet set, string key)
  {
      string displayName, description, bindingPath;

      PropertyDefinition propertyDefinition;

      displayName = key;
      description = key;

      bindingPath = String.Format("ExtendedData.PropertySet[{0}]", key);

      propertyDefinition = new PropertyDefinition()
      {
          Binding = new Binding(bindingPath),
          DisplayName = displayName,
          Description = description,
          EditorTemplate = DataTemplateFactory.CreateTemplate(set, key),
          IsReadOnly = false,
      };

      // DataTemplateFactory returns null for unrecognized value types, so those keys still get the
      // custom editor bound to the same indexed path.
      if(propertyDefinition.EditorTemplate == null)
      {
          propertyDefinition.EditorTemplate = GetCustomWithlRoundProvider(bindingPath);
      }

      return propertyDefinition;
  }

  /// <summary>
  /// The address flag chooses the two-way or one-way binding fragment; both embed the path a second
  /// time. The finished binding is added to the container after the two content fragments.
  /// </summary>
  private static DataTemplate GetBooleanEditor(string sourcePropertyName, bool address)
  {
    XElement editor = new XElement(XmlNamespace + ResourceKeys.BooleanEditorElement);
    XElement firstContent = XElement.Parse(ResourceKeys.BooleanEditorFirstContent);
    XElement secondContent = XElement.Parse(ResourceKeys.BooleanEditorSecondContent);
    XElement content = new XElement(XmlNamespace + ResourceKeys.BooleanEditorContentElement, firstContent, secondContent);
    XElement container = new XElement(XmlNamespace + ResourceKeys.BooleanEditorContainer,
                                      new XAttribute(XmlNamespace + ResourceKeys.BooleanEditorContainerAttribute, ResourceKeys.BooleanEditorContainerAttributeValue),
                                      content);

    XElement sourcePropertyBinding = XElement.Parse(ResourceKeys.BooleanBindingStart + sourcePropertyName + ResourceKeys.BooleanBindingMiddle
                                                    + (address ? ResourceKeys.BindingModeTwoWayStart + sourcePropertyName + ResourceKeys.BindingModeTwoWayEnd
                                                               : ResourceKeys.BindingModeOneWayStart + sourcePropertyName + ResourceKeys.BindingModeOneWayEnd)
                                                    + ResourceKeys.BooleanBindingEnd);

    container.Add(sourcePropertyBinding);
    editor.Add(container);

    return LoadTemplate(editor);
  }

  private static DataTemplate GetDoubleWithMinusEditor(string sourcePropertyName)
  {
    XElement textBox = new XElement(XmlNamespace + ResourceKeys.DoubleWithMinusElement);

    // The path sits between the two fragments whose names refer to minus-sign correction.
    XElement binding = XElement.Parse(ResourceKeys.PathBindingWithCorectMinusTwoWay + sourcePropertyName + ResourceKeys.PathBindingWithCorectMinusTwoWayEnd);

    textBox.Add(binding);

    return LoadTemplate(textBox);
  }

  private static DataTemplate GetShowUintInLabelEditor(string sourcePropertyName)
  {
    XElement textBox = new XElement(XmlNamespace + ResourceKeys.ShowUnitInLabelElement);

    // One parsed binding fragment around the path, attached to the unit-label element.
    XElement binding = XElement.Parse(ResourceKeys.PathBindingDynamicUnitsTemplateStart + sourcePropertyName + ResourceKeys.PathBindingDynamicUnitsTemplateEnd);
    textBox.Add(binding);

    DataTemplate template = LoadTemplate(textBox);

    return template;
  }

  /// <summary>
  /// Used both for descriptor entries of the custom editor type and as the fallback for extended
  /// keys whose type has no dedicated editor.
  /// </summary>
  private static DataTemplate GetCustomWithlRoundProvider(string sourcePropertyPath)
  {
      XElement textbox = new XElement(XmlNamespace + ResourceKeys.CustomEditorElement);
      XElement pathBinging = XElement.Parse(ResourceKeys.PathBindingOneWayStart + sourcePropertyPath + ResourceKeys.PathBindingOneWayEnd);
      textbox.Add(pathBinging);

      return LoadTemplate(textbox);
  }

  private static DataTemplate GetEnumValueColorEditor(string sourcePropertyName)
  {
    XElement comboBox = new XElement(XmlNamespace + ResourceKeys.EnumValueColorElement);

    // The combo-box root receives one binding fragment around the path.
    XElement binding = XElement.Parse(ResourceKeys.EnumValueColorBindingStart + sourcePropertyName + ResourceKeys.EnumValueColorBindingEnd);
    comboBox.Add(binding);

    DataTemplate template = LoadTemplate(comboBox);

    return template;
  }

  private static DataTemplate GetColorBrushEditor(string sourcePropertyName)
  {
    XElement colorPicker = new XElement(XmlNamespace + ResourceKeys.ColorPicker);

    // The path is inserted twice, once after the start fragment and once after the middle
    // fragment.
    XElement binging = XElement.Parse(ResourceKeys.ColorPickerSelectedColorBindingStart + sourcePropertyName + ResourceKeys.ColorPickerSelectedColorBindingMiddle + sourcePropertyName + ResourceKeys.ColorPickerSelectedColorBindingEnd);
    colorPicker.Add(binging);

    return LoadTemplate(colorPicker);
  }

  private static DataTemplate GetSimpleLineStyleEditor(string sourcePropertyName)
  {
    XElement textBox = new XElement(XmlNamespace + ResourceKeys.SimpleLineStyleElement);
    // Same single-fragment shape as the other text editors, with the simple line style fragments.
    XElement binding = XElement.Parse(ResourceKeys.SimpleLineStyleBindingStart + sourcePropertyName + ResourceKeys.SimpleLineStyleBindingEnd);
    textBox.Add(binding);
    DataTemplate template = LoadTemplate(textBox);

    return template;
  }

  private static DataTemplate GetLayerInfoCommandsEditor(string sourcePropertyName)
  {
    XElement controlBinding = new XElement(XmlNamespace + ResourceKeys.CopyLayerInfoCommand);
    // The command control receives the path through the layer info command binding fragments.
    XElement bindingPath = XElement.Parse(ResourceKeys.LayerInfoCommandBindingStart + sourcePropertyName + ResourceKeys.LayerInfoCommandBindingEnd);
    controlBinding.Add(bindingPath);

    return LoadTemplate(controlBinding);
  }

  private static DataTemplate GetPlainValueEditor(string sourcePropertyName)
  {
    XElement textBox = new XElement(XmlNamespace + ResourceKeys.PlainValueElement);
    // Plain value editor: one binding fragment wrapping the path.
    XElement binding = XElement.Parse(ResourceKeys.PlainValueBindingStart + sourcePropertyName + ResourceKeys.PlainValueBindingEnd);
    textBox.Add(binding);

    return LoadTemplate(textBox);
  }

  private static DataTemplate GetFormattedValueEditor(string sourcePropertyName)
  {
    XElement textBox = new XElement(XmlNamespace + ResourceKeys.FormattedValueElement);
    // Formatted value editor: one binding fragment wrapping the path.
    XElement binding = XElement.Parse(ResourceKeys.FormattedValueBindingStart + sourcePropertyName + ResourceKeys.FormattedValueBindingEnd);
    textBox.Add(binding);
    DataTemplate template = LoadTemplate(textBox);

    return template;
  }

  private static DataTemplate GetFontFormatControl()
  {
    XElement control = new XElement(XmlNamespace + ResourceKeys.FontFormatElement);
    // The content is fixed and carries no binding path.
    XElement content = XElement.Parse(ResourceKeys.FontFormatContent);
    control.Add(content);
    DataTemplate template = LoadTemplate(control);

    return template;
  }
}
