// Stands in for the Google Play games services and Facebook SDK types that the declarations in
// src/Com and src/Facebook name. Plain declarations with no members: nothing calls one.
namespace Com.Google.Android.Gms.Common.Api
{
    public class Status
    {
    }

    public class PendingResult<R>
    {
    }

    public class GoogleApiClient
    {
    }
}

namespace Com.Google.Android.Gms.Games.Stats
{
    public class Stats_LoadPlayerStatsResultObject
    {
    }
}

namespace Facebook.Unity
{
    public interface IResult
    {
    }

    public class AccessToken
    {
    }
}
