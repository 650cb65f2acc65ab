/*
 * Admin endpoints under api/cms/admin/articles that forward every call to the admin article
 * service and return its result unchanged. The class-level CMS.Admin.Articles policy applies to
 * every action. Each write also needs its own Create, Update or Delete policy, so a caller must be
 * granted both. Unlike the public read, fetching an article here leaves its view count untouched.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using QuaviNia.XTime.CMS;
using QuaviNia.XTime.CMS.Article.Admin.Dtos;
using QuaviNia.XTime.CMS.Enum.Article;

namespace QuaviNia.XTime.CMS.Admin.Article;

[RemoteService(Name = "CMS")]
[Area("cMS")]
[Authorize("CMS.Admin.Articles")]
[Route("api/cms/admin/articles")]
public class ArticlesAdminController : CMSController
{
    protected readonly IArticlesAdminAppService _articlesAdminAppService;
    public ArticlesAdminController(IArticlesAdminAppService articlesAdminAppService)
    {
        _articlesAdminAppService = articlesAdminAppService;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual async Task<ArticlesDto> GetAsync(Guid id)
    {
        return await _articlesAdminAppService.GetAsync(id).ConfigureAwait(false);
    }

    [HttpGet]
    [Route("page")]
    public virtual async Task<PagedResultDto<ArticlesPageDto>> GetPageAsync(ArticlesPageRequestDto input)
    {
        return await _articlesAdminAppService.GetPageAsync(input).ConfigureAwait(false);
    }

    /// <summary>
    /// With no route template, creation is a POST to the base route itself.
    /// </summary>
    [HttpPost]
    [Authorize("CMS.Admin.Articles.Create")]
    public virtual async Task<ArticlesCreateResponseDto> InsertAsync(ArticlesCreateDto input)
    {
        return await _articlesAdminAppService.InsertAsync(input).ConfigureAwait(false);
    }

    [HttpPut]
    [Route("{id}")]
    [Authorize("CMS.Admin.Articles.Update")]
    public virtual async Task<ArticlesUpdateResponseDto> UpdateAsync(Guid id, ArticlesUpdateDto input)
    {
        return await _articlesAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
    }

    /// <summary>
    /// Status, pinned and hot each have their own segment before the id, so their PUT routes stay
    /// apart from the full update at PUT {id}.
    /// </summary>
    [HttpPut]
    [Route("status/{id}")]
    [Authorize("CMS.Admin.Articles.Update")]
    public virtual async Task UpdateStatusAsync(Guid id, ArticleStatus status)
    {
        await _articlesAdminAppService.UpdateStatusAsync(id, status).ConfigureAwait(false);
    }

    [HttpPut]
    [Route("top/{id}")]
    [Authorize("CMS.Admin.Articles.Update")]
    public virtual async Task UpdateTopAsync(Guid id, bool isTop)
    {
        await _articlesAdminAppService.UpdateTopAsync(id, isTop).ConfigureAwait(false);
    }
    [HttpPut]
    [Route("hot/{id}")]
    [Authorize("CMS.Admin.Articles.Update")]
    public virtual async Task UpdateHotAsync(Guid id, bool isHot)
    {
        await _articlesAdminAppService.UpdateHotAsync(id, isHot).ConfigureAwait(false);
    }

    [HttpDelete]
    [Route("{id}")]
    [Authorize("CMS.Admin.Articles.Delete")]
    public virtual async Task DeleteAsync(Guid id)
    {
        await _articlesAdminAppService.DeleteAsync(id).ConfigureAwait(false);
    }
}
