/*
 * ABP module for the CMS HTTP API, which loads after the contracts and MVC modules. It makes this
 * assembly's controllers visible to MVC and lets CMS texts fall back on the shared ABP UI texts.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using QuaviNia.XTime.CMS.Localization;

namespace QuaviNia.XTime.CMS;

[DependsOn(
    typeof(CMSApplicationContractsModule), typeof(AbpAspNetCoreMvcModule)
	)]
public class CMSHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // The assembly is added only if it is absent, so a repeated module setup does not
            // register the same controllers twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(CMSHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources.Get<CMSResource>().AddBaseTypes(
                typeof(AbpUiResource)
            );
        });
    }
}
