/* ABP module for the CMS contracts, which the HTTP API module loads first. */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.CMS;

public class CMSApplicationContractsModule : AbpModule
{
}
