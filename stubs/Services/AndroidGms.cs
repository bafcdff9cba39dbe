// Stands in for the Android Google Play services bindings: just the types that the interface files
// in src/Com name, with empty bodies.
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
	public class PlayerStats
	{
	}
}
