/*
 * Stand-in for the social network plug-in: a wall post is printed as one line.
 */
using System;

public static class RRSocialNetworkPluginKit
{
	public static void postToFacebookWall(string message)
	{
		Console.WriteLine("Facebook wall post: " + message);
	}
}
