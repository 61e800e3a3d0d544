// Stand-in for the Google Play Games plug-in and the Google Play services bindings: the types the
// game's declarations name, with no members; nobody is signed in.
namespace GooglePlayGames.OurUtils
{
	internal static class Namespace
	{
	}
}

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
