/*
 * Declares an empty class, usable only as a type marker.
 */
namespace QuaviNia.XTime.CMS.Localization;

public class CMSResource { }
