/*
 * Public read endpoints under api/cms/public/articles that pass each request to the public article
 * service. Reading a single article fetches it first and then adds one to its view count. The
 * returned data therefore shows the count from before this view. The two list endpoints return the
 * service's paged results unchanged.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using System;
using QuaviNia.XTime.Article;
using QuaviNia.XTime.CMS.Article.Public.Dtos;
using QuaviNia.XTime.CMS;

namespace QuaviNia.XTime.CMS.Public.Article
{
    [RemoteService(Name = "CMS")]
    [Area("cMS")]
    [Route("api/cms/public/articles")]
    public class ArticlesPublicController : CMSController
    {
        protected readonly IArticlesPublicAppService _articlesPublicAppService;

        public ArticlesPublicController(IArticlesPublicAppService articlesPublicAppService)
        {
            _articlesPublicAppService = articlesPublicAppService;
        }

        [HttpGet]
        [Route("{id}")]
        public virtual async Task<ArticlesDto> GetAsync(Guid id)
        {
            ArticlesDto articleDto = await _articlesPublicAppService.GetAsync(id).ConfigureAwait(false);
            // This runs only after the fetch succeeds, so an unknown id that makes GetAsync throw
            // counts no view.
            await _articlesPublicAppService.UpdateViewCountAsync(id, 1).ConfigureAwait(false);
            return articleDto;
        }

        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<ArticlesPageDto>> GetPageAsync(ArticlesPageRequestDto input)
        {
            return await _articlesPublicAppService.GetPageAsync(input).ConfigureAwait(false);
        }


        [HttpGet]
        [Route("page-newest")]
        public virtual async Task<PagedResultDto<ArticlesPageDto>> GetPageNewestAsync(ArticlesNewestPageRequestDto input)
        {
            return await _articlesPublicAppService.GetPageNewestAsync(input).ConfigureAwait(false);
        }
    }
}
