/*
 * Builds a property-grid editor DataTemplate for one key of an ExtendedPropertySet, choosing the
 * editor by the short name of that key's value type. Each editor method assembles XAML as an
 * XElement tree from ResourceKeys fragments and splices in the binding path for the key. It then
 * hands the tree to PropertyGridBuilder.LoadTemplate to be parsed. Type names that match no branch
 * yield null, and PropertyGridBuilder.GetPropertyDefinition then substitutes its custom fallback
 * editor.
 */
using System;
using System.Windows;
using System.Xml.Linq;
using Telerik.Windows.Controls.Map;

internal static class DataTemplateFactory
{
  internal static DataTemplate CreateTemplate(ExtendedPropertySet set, string key)
  {
    DataTemplate template = null;

    // The key is inserted without quoting, so key "Depth" gives ExtendedData.PropertySet[Depth].
    // This is the same path PropertyGridBuilder.GetPropertyDefinition uses for the definition's
    // own Binding.
    string sourcePropertyPath = String.Format("ExtendedData.PropertySet[{0}]", key);

    // The key must exist in the set. Comparison uses Type.Name, the short name without namespace,
    // against the ResourceKeys type-name constants.
    var dataType = set[key].Type.Name;

    if(dataType == ResourceKeys.NumericTypeName)
    {
      template = CreateNumericEditor(sourcePropertyPath);
    }
    else if(dataType == ResourceKeys.StringTypeName)
    {
      template = CreateStringEditor(sourcePropertyPath);
    }
    else if(dataType == ResourceKeys.BooleanTypeName)
    {
      template = CreateBooleanEditor(sourcePropertyPath);
    }
    else if(dataType == ResourceKeys.LineStyleTypeName)
    {
      template = CreateLineStyleEditor(sourcePropertyPath);
    }

    // Null when no branch matched.
    return template;
  }

  private static DataTemplate CreateNumericEditor(string sourcePropertyPath)
  {
    XElement editor = new XElement(PropertyGridBuilder.XmlNamespace + ResourceKeys.NumericTemplateElement);
    XElement content = XElement.Parse(ResourceKeys.NumericTemplateContent);
    XElement contentHolder = new XElement(PropertyGridBuilder.XmlNamespace + ResourceKeys.NumericTemplateContentElement, content);
    XElement container = new XElement(PropertyGridBuilder.XmlNamespace + ResourceKeys.NumericTemplateContainer,
                                      new XAttribute(PropertyGridBuilder.XmlNamespace + ResourceKeys.NumericTemplateContainerAttribute, ResourceKeys.NumericTemplateContainerAttributeValue),
                                      contentHolder);

    // The bounds are written into the XAML text as decimal literals, so the binding fragment
    // receives -2147483648 and 2147483647, the full Int32 range, followed by the property path.
    XElement binding = XElement.Parse(ResourceKeys.NumericTemplateBindingStart + int.MinValue + ResourceKeys.NumericTemplateBindingRange + int.MaxValue
                                      + ResourceKeys.NumericTemplateBindingPath + sourcePropertyPath + ResourceKeys.NumericTemplateBindingEnd);

    // The binding is added to the container after its content holder, and only then is the
    // container wrapped in the editor root.
    container.Add(binding);
    editor.Add(container);

    return PropertyGridBuilder.LoadTemplate(editor);
  }

  private static DataTemplate CreateBooleanEditor(string sourcePropertyPath)
  {
    XElement editor = new XElement(PropertyGridBuilder.XmlNamespace + ResourceKeys.BooleanTemplateElement);
    // The boolean editor is a single root holding one parsed binding fragment that carries the
    // path.
    XElement binding = XElement.Parse(ResourceKeys.BooleanTemplateBindingStart + sourcePropertyPath + ResourceKeys.BooleanTemplateBindingEnd);
    editor.Add(binding);

    return PropertyGridBuilder.LoadTemplate(editor);
  }

  private static DataTemplate CreateStringEditor(string sourcePropertyPath)
  {
    XElement textbox = new XElement(PropertyGridBuilder.XmlNamespace + ResourceKeys.StringTemplateElement);
    // Same shape as the boolean editor, with the string fragments around the path.
    XElement binding = XElement.Parse(ResourceKeys.StringTemplateBindingStart + sourcePropertyPath + ResourceKeys.StringTemplateBindingEnd);
    textbox.Add(binding);
    DataTemplate template = PropertyGridBuilder.LoadTemplate(textbox);

    return template;
  }

  private static DataTemplate CreateLineStyleEditor(string sourcePropertyPath)
  {
    XElement textbox = new XElement(PropertyGridBuilder.XmlNamespace + ResourceKeys.LineStyleTemplateElement);
    // Same single-fragment shape, using the line-style fragments.
    XElement binding = XElement.Parse(ResourceKeys.LineStyleTemplateBindingStart + sourcePropertyPath + ResourceKeys.LineStyleTemplateBindingEnd);
    textbox.Add(binding);

    return PropertyGridBuilder.LoadTemplate(textbox);
  }
}
