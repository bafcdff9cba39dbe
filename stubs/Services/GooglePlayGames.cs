// Stands in for the Google Play Games plugin: just the types that the interface files in
// src/GooglePlayGames name, with empty bodies. Sign-in is not rebuilt.
namespace GooglePlayGames
{
	public class PlayGamesLocalUser
	{
		public class PlayerStats
		{
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum CommonStatusCodes
	{
	}

	public enum ResponseStatus
	{
	}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation
	{
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration
	{
	}
}

namespace GooglePlayGames.Native.Cwrapper
{
	// src/GooglePlayGames/BasicApi/Events/EventVisibility.cs imports this namespace without naming
	// a type from it; a namespace exists only through a type.
	public static class Types
	{
	}
}

namespace GooglePlayGames.OurUtils
{
	public class Stats_LoadPlayerStatsResultObject
	{
	}
}
