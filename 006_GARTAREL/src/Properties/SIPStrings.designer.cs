namespace GARTAREL.Properties
{
    public class SIPStrings
    {
		public static string GetString(string resourceName)
        {
            string str = null;

            //check for property in current brand
            str = GARTARELBrand.Properties.SIPResources.ResourceManager.GetString(resourceName, Resources.Culture);

            // get property from default resource file if it's null
            if (str == null)
            {
                str = SIPResources.ResourceManager.GetString(resourceName, Resources.Culture);
            }

            if (str != null)
            {
                str = BrandStrings.ExpandParameters(str, name => SIPStrings.GetString(name) ?? BrandStrings.GetString(name));
            }

            return str;
        }
	}
}
