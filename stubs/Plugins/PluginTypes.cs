/*
 * Stand-ins for plug-in types that src/ names but calls no member of: the HSB colour helper, the
 * mobile ads request and size, and the play games invitation and turn-based match.
 */
public struct HSBColor { }

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }

	public class TurnBasedMatch { }
}
