// Stand-in for the third-party Talvitra control library: maps the XAML namespace that
// 006_GARTAREL/src/View/Management/Control/LabelEditRequire.xaml declares (xmlns:Talvitra="http://www.Talvitra.com").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.Talvitra.com", "Talvitra")]
