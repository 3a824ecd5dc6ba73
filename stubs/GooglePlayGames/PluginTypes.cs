// Stand-in for the Play Games plugin types that src/GooglePlayGames uses and does not hold. Not the
// plugin: only the types and the one member that src/ calls.
using System;

namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener {
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation {
	}

	public class TurnBasedMatch {
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Misc {
		public static T CheckNotNull<T> (T value) {
			if (value == null) {throw new ArgumentNullException();}
			return value;
		}
	}
}

namespace GooglePlayGames.Native.Cwrapper
{
	public static class Types {
	}
}
