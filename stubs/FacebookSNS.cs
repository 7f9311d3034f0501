// Stand-in for the Facebook plug-in that the main menu calls: liking a page only logs the address.
using UnityEngine;

public class FacebookSNS
{
	static readonly FacebookSNS instance = new FacebookSNS();

	public static FacebookSNS Instance()
	{
		return instance;
	}

	public void LikePage(string url)
	{
		Runner.Log("like page " + url);
	}
}
