/*
 * Builds share links that carry the player's stored best score and opens them in the system
 * browser through Application.OpenURL. Facebook gets a feed-dialog link assembled from the static
 * text fields, and Twitter gets an intent link with a fixed message. The score used depends on the
 * static mode flags on Merdiven: swipe mode reads SkorEkrani.highscore and tap mode reads
 * SkorEkrani.tapHighScore.
 */
using UnityEngine;

public class ShareScoreOnFacebook : MonoBehaviour {
	
	public static string AppID = "YOUR_FACEBOOK_APP_ID";
	public static string Link = "http://www.studio.example";
	public static string Picture = "http://imageshack.us/scaled/landing/843/gh4o.png";
	public static string Name = "Ropeman Game";
	public static string Caption = "I've just scored ";
	public static string Caption2 = " points in #Ropeman. Download it from the @GooglePlay and show me what's yours!";
	public static string Description = "http://www.studio.example";
	private const string TWITTER_ADDRESS = "http://twitter.com/intent/tweet";
	private const string TWEET_LANGUAGE = "en";
	public SkorEkrani skor;
	public adam onunSkoru;

	public void ShareScoreOnFB()
	{
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id="+AppID+"&link="+Link+"&picture="+Picture+"&name="+ReplaceSpace(Name)+"&caption="+ReplaceSpace(Caption)+SkorEkrani.highscore+ReplaceSpace(Caption2)+"&description="+ReplaceSpace(Description)+"&redirect_uri=https://facebook.com/");
	}

	public void ShareScoreOnFB2()
	{
		Application.OpenURL("https://www.facebook.com/dialog/feed?app_id="+AppID+"&link="+Link+"&picture="+Picture+"&name="+ReplaceSpace(Name)+"&caption="+ReplaceSpace(Caption)+SkorEkrani.tapHighScore+ReplaceSpace(Caption2)+"&description="+ReplaceSpace(Description)+"&redirect_uri=https://facebook.com/");
	}
	
	/// <summary>
	/// Only spaces and '#' are percent-encoded, so "#Ropeman" becomes "%23Ropeman"; every other
	/// character in these texts goes into the query unchanged.
	/// </summary>
	string ReplaceSpace(string val)
	{
		return val.Replace(" ","%20").Replace("#","%23");
	}

	/// <summary>
	/// If both mode flags are set, two tweets are opened, the tap one first; if neither is set,
	/// nothing happens.
	/// </summary>
	public void Cagir()
	{
		if (Merdiven.tapButton)
		{
			ShareToTwitter ("I've just scored " + SkorEkrani.tapHighScore + " points in #Ropeman.  Download it from the @GooglePlay and show me what's yours!");
		}

		if (Merdiven.swipeButton)
		{
			ShareToTwitter ("I've just scored " + SkorEkrani.highscore + " points in #Ropeman.  Download it from the @GooglePlay and show me what's yours!");
		}
	}

	public void ShareToTwitter(string textToDisplay)
	{
		Application.OpenURL(TWITTER_ADDRESS +
		                    "?text=" + WWW.EscapeURL(textToDisplay) +
		                    "&lang=" + WWW.EscapeURL(TWEET_LANGUAGE));
	}
}
