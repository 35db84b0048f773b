using System;
using System.Windows.Markup;
using GARTAREL.Properties;

namespace GARTAREL
{
    /// <summary>
    /// XAML markup extension {GARTAREL:LocalizedResource 'Key'}: the string of GARTAREL.Properties.Resources under
    /// that key in the current UI culture (the key itself when the resources hold none).
    /// </summary>
    [MarkupExtensionReturnType(typeof(string))]
    public class LocalizedResourceExtension : MarkupExtension
    {
        public LocalizedResourceExtension()
        {
        }

        public LocalizedResourceExtension(string key)
        {
            Key = key;
        }

        [ConstructorArgument("key")]
        public string Key { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Key))
                return string.Empty;
            return Resources.ResourceManager.GetString(Key, Resources.Culture) ?? Key;
        }
    }
}
