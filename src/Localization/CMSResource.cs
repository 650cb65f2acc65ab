/* Names the localization resource of the CMS texts. */
namespace QuaviNia.XTime.CMS.Localization;

public class CMSResource { }
