/*
 * Looks up a gas client by device code and keeps found clients in the process-wide memory cache
 * under "GasClient:" plus the code, for example "GasClient:D-02". Entries have no expiry, so a
 * change or delete in the database is not seen for a code that is already cached.
 */
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Caching.Memory;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Gas.Clients;

namespace Zalvotia.Ics.Gas.EntityFrameworkCore;

public class EfCoreGasClientRepository : IGasClientRepository , ITransientDependency
{
    private readonly GasDbContext _dbContext;
    private readonly IMemoryCache _cache;

    public EfCoreGasClientRepository(GasDbContext dbContext , IMemoryCache cache)
    {
        _dbContext = dbContext;
        _cache = cache;
    }

    /// <summary>
    /// An unknown device is not cached, so a client added later is found.
    /// </summary>
    public async Task<GasClient> GetCacheAsync(string deviceNo)
    {
        var key = nameof(GasClient) + ":" + deviceNo;
        if (_cache.TryGetValue(key , out GasClient client))
        {
            return client;
        }
        client = await _dbContext.GasClients.FirstOrDefaultAsync(c => c.Code == deviceNo);
        if (client != null)
        {
            // Later calls from any scope get this same entity object, the one loaded by the first
            // caller's context.
            _cache.Set(key , client);
        }
        return client;
    }
}
