/*
 * Opens Facebook's feed dialog in the system browser with Application.OpenURL, passing link,
 * picture, name, caption, description and redirect address as query parameters. share calls
 * ShareFB with fixed values.
 */
using UnityEngine;

public class ShareFacebook : MonoBehaviour {

    private const string ShareUrl = "http://www.facebook.com/dialog/feed";

    private const string AppId = "YOUR_FACEBOOK_APP_ID";

	public static void ShareFB( string link, string pictureLink, string name, string caption, string description, string redirectUri )
	{		
		Application.OpenURL (ShareUrl + "?app_id=" + AppId + "&link=" + WWW.EscapeURL(link) + "&picture=" + WWW.EscapeURL(pictureLink) + "&name=" + WWW.EscapeURL(name) + "&caption=" + WWW.EscapeURL(caption) + "&description=" + WWW.EscapeURL(description) + "&redirect_uri=" + WWW.EscapeURL(redirectUri));
	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void share()
    {
		ShareFB ("http://studio.example", "http://www.studio.example/wp-content/uploads/2015/02/logo.png", "Frequency", "Caption du mess", "J'ai fais un super score !", "http://www.studio.example/beta-test-frequency/");
    }
}
