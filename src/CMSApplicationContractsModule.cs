/*
 * Registers one authorization policy per admin permission name, each requiring a scope claim equal
 * to that name; for example, CMS.Admin.Articles.Delete needs scope CMS.Admin.Articles.Delete.
 */
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.CMS;

public class CMSApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.AddAuthorization(options =>
        {
            foreach (var name in new[] { "CMS.Admin.Articles", "CMS.Admin.Articles.Create", "CMS.Admin.Articles.Update", "CMS.Admin.Articles.Delete" })
                options.AddPolicy(name, policy => policy.RequireClaim("scope", name));
        });
}
