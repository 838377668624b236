/*
 * Exposes the index service as an HTTP API under api/Index, with every action requiring an
 * authorized caller. Each action hands its request body, or the origin taken from the route, to
 * the injected IndexService and returns that service's result unchanged. Results are written as
 * JSON or protobuf. The trailing point GET and PUT share a route.
 */
namespace Telbezo.Index.Web.Controllers;

using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Service;
using Service.Model;


/// <summary>
/// The class-level Authorize covers every action, the test endpoint included. "[controller]"
/// becomes "Index", so the routes look like api/Index/GetIds.
/// </summary>
[Authorize]
[Route("api/[controller]")]
[ApiController]
[Produces("application/json", "application/x-protobuf")]
public class IndexController : Controller
{
    /// <summary>
    /// IndexService is registered as transient in Program, so each controller instance receives its
    /// own service instance.
    /// </summary>
    private readonly IndexService _indexService;

    public IndexController(IndexService indexService)
    {
        _indexService = indexService;
    }
    
    /// <summary>
    /// GET api/Index/test returns a fixed string, but it still needs an authenticated caller.
    /// </summary>
    [HttpGet("test")]
    public string GetTest()
    {
        return "test";
    }
    
    /// <summary>
    /// Read-only queries use POST as well, so that the request object can travel in the body.
    /// </summary>
    [HttpPost("GetIds")]
    public GetIdsResult GetIds([FromBody] GetIdsRequest request)
    {
        return _indexService.GetIds(request);
    }
    
    [HttpPost("GetIdAllRefs")]
    public string[] GetIdAllRefs([FromBody] GetIdAllRefsRequest request)
    {
        return _indexService.GetIdAllRefs(request);
    }
    
    /// <summary>
    /// A void action returns an empty success response once the service call returns.
    /// </summary>
    [HttpPost("LinkIds")]
    public void LinkIds([FromBody] LinkIdsRequest request)
    {
        _indexService.LinkIds(request);
    }
    
    /// <summary>
    /// Takes the same request type as LinkIds.
    /// </summary>
    [HttpPost("UnLinkIds")]
    public void UnLinkIds([FromBody] LinkIdsRequest request)
    {
        _indexService.UnLinkIds(request);
    }
    
    [HttpPost("GetUnlikedIds")]
    public string[] GetUnlikedIds([FromBody] GetUnlikedIdsRequest request)
    {
        return _indexService.GetUnlikedIds(request);
    }

    [HttpPost("SetAttributes")]
    public SetIndexAttributesResult SetAttributes([FromBody] SetIndexAttributesRequest request)
    {
        return _indexService.SetAttributes(request);
    }
    
    [HttpPost("GetMatchCandidates")]
    public MatchResult GetMatchCandidates([FromBody] MatchRequest request)
    {
        return _indexService.GetMatchCandidates(request);
    }
    
    /// <summary>
    /// The request body is a bare Id, not a wrapper request; GetAttributes does the same.
    /// </summary>
    [HttpPost("RemoveEntry")]
    public void RemoveEntry([FromBody] Id id)
    {
        _indexService.RemoveEntry(id);
    }
    
    [HttpPost("FindNotMatchedEntries")]
    public FindNotMatchedEntriesResult FindNotMatchedEntries([FromBody] FindNotMatchedEntriesRequest request)
    {
        return _indexService.FindNotMatchedEntries(request);
    }
    
    [HttpPost("GetAttributes")]
    public IndexAttribute[] GetAttributes([FromBody] Id id)
    {
        return _indexService.GetAttributes(id);
    }
    
    [HttpPost("Search")]
    public SearchResult Search([FromBody] SearchRequest request)
    {
        return _indexService.Search(request);
    }
    
    [HttpGet("{origin}/TrailingPoint")]
    public DateTime GetTrailingPoint(string origin)
    {
        // The origin segment from the route is converted by Origin.FromName before the service
        // sees it.
        var o = Origin.FromName(origin);
        return _indexService.GetTrailingPoint(o);
    }
    
    /// <summary>
    /// Stores a new trailing point for the origin, on the route of the GET.
    /// </summary>
    [HttpPut("{origin}/TrailingPoint")]
    public void SetTrailingPoint(string origin, [FromBody] DateTime date)
    {
        var o = Origin.FromName(origin);
        _indexService.SetTrailingPoint(o, date);
    }
}
