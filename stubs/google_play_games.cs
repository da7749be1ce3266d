// Empty stand-ins for the Google Play Games plug-in and the Android types that src/GooglePlayGames
// and src/Com name. It is a sign-in service, not rebuilt here; nothing in the game calls it.
namespace GooglePlayGames {

	public class PlatformConfiguration {
	}
}

namespace GooglePlayGames.Native {

	public static class native_stand_in {
	}
}

namespace GooglePlayGames.Native.PInvoke {

	public static class pinvoke_stand_in {
	}
}

namespace GooglePlayGames.BasicApi {

	public enum ResponseStatus {
	}
}

namespace GooglePlayGames.BasicApi.Events {

	public interface IEvent {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer {

	public class Invitation {
	}
}

namespace Com.Google.Android.Gms.Common.Api {

	public class Status {
	}
}
