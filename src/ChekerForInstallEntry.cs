using UnityEngine;

public class ChekerForInstallEntry : MonoBehaviour
{
    AndroidJavaObject testobj;
    AndroidJavaObject context;

    string strUrl;
    WWW jsonstr;
    private string strGamename = "notSet";
    

    // Use this for initialization
    void Start()
    {
        strGamename = PPs.GAMENAME;
        callGCM();
    }

    void callGCM()
    {
        // The key's presence, not its value, marks the first run; the request is only started
        // here, so a failed post is never retried.
        if (!PlayerPrefs.HasKey(PPs.PPINTALLCOUNT))
        {
            //first run
            sendGCMReq();
            PlayerPrefs.SetInt(PPs.PPINTALLCOUNT, 1);
            PlayerPrefs.Save();
        }
        else
        {
            if (PlayerPrefs.GetInt(PPs.PPINTALLCOUNT) == 1)
                print("Its Done");
        }
    }
    void sendGCMReq()
    {
        try
        {
            
            strUrl = PPs.GCMLINK;
            WWWForm formGCM = new WWWForm();
            formGCM.AddField("appname", strGamename+"(ELVOVIK)");
            // The request runs asynchronously; the WWW object is kept but its response is never
            // read.
            jsonstr = new WWW(strUrl, formGCM);
        }
        catch (System.Exception e)
        {
            Debug.Log("Error in json gcm : " + e);
        }
    }

	// Update is called once per frame
	void Update () 
    {
}



}
