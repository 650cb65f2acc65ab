/* Stands in for the ABP packages not served here: Volo.Abp.AspNetCore.Mvc, .Ddd.Application.Contracts, .Localization, .UI. */
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc
{
    public class AbpAspNetCoreMvcModule : AbpModule, IParameterModelConvention
    {
        public override void ConfigureServices(ServiceConfigurationContext context) =>
            context.Services.ExecutePreConfiguredActions(context.Services.AddControllers(options => options.Conventions.Add(this)));

        public void Apply(ParameterModel parameter)
        {
            if (parameter.ParameterType.IsClass && !parameter.Action.Attributes.Any(a => a is HttpGetAttribute))
                parameter.BindingInfo = new() { BindingSource = BindingSource.Body };
        }
    }

    public abstract class AbpControllerBase : ControllerBase
    {
        protected Type LocalizationResource { get; set; }
    }

    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.Any(p => p is AssemblyPart part && part.Assembly == assembly))
                mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultDto<T>
    {
        public long TotalCount { get; set; }
        public IReadOnlyList<T> Items { get; set; }
    }

    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// Defaults to 10 as in ABP, but unlike ABP this stub applies no range check or upper limit
        /// to SkipCount or MaxResultCount.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }
}

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Get<TResource>() => this.GetOrAdd(typeof(TResource), () => new());
    }

    public class LocalizationResource : List<Type>
    {
        public void AddBaseTypes(params Type[] types) => AddRange(types);
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource { }
}
