namespace GARTAREL.Properties
{
    public class SIPStrings
    {
        private static System.Resources.ResourceManager brandResourceManager;
        private static bool isBrandResourceManagerCreated;

        /// <summary>
        /// GARTARELBrand.Properties.SIPResources of the brand assembly, null if there is no brand.
        /// </summary>
        private static System.Resources.ResourceManager BrandResourceManager
        {
            get
            {
                if (!isBrandResourceManagerCreated)
                {
                    isBrandResourceManagerCreated = true;
                    brandResourceManager = BrandStrings.CreateBrandResourceManager("GARTARELBrand.Properties.SIPResources");
                }
                return brandResourceManager;
            }
        }

		public static string GetString(string resourceName)
        {
            string str = null;

            //check for property in current brand
            str = BrandResourceManager?.GetString(resourceName, Resources.Culture);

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
