/*
 * Abstract base for the CMS controllers that makes their localized text lookups use CMSResource.
 */
using Volo.Abp.AspNetCore.Mvc;
using QuaviNia.XTime.CMS.Localization;

namespace QuaviNia.XTime.CMS;

public abstract class CMSController : AbpControllerBase
{
    protected CMSController()
    {
        LocalizationResource = typeof(CMSResource);
    }
}
