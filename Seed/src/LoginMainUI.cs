using UnityEngine;

/// <summary>
/// The login screen: the chosen server (name, state, maintenance mark) and the start buttons.
/// </summary>
public class LoginMainUI : MonoBehaviour
{
    public static LoginMainUI Instance = null;

    public UILabel serverNameLab;
    public UILabel serverStatusLab;
    public UISprite serverMaintainSpr;

    void Awake()
    {
        Instance = this;
        // As the prefab holds them: the server labels under Center/Server/Name, the server button
        // and the start buttons hidden until a server list has come.
        Transform server = transform.Find("Center/Server");
        serverNameLab.transform.parent = server.Find("Name");
        serverStatusLab.transform.parent = server.Find("Name");
        serverMaintainSpr.transform.parent = server.Find("Name");
        server.GetComponent<NGUIButtonEvent>().EventName = "LoginMainUI_server";
        server.gameObject.SetActive(false);
        foreach (string start in new string[] { "Center/Start", "BottomRight/Start" })
        {
            Transform button = transform.Find(start);
            button.GetComponent<NGUIButtonEvent>().EventName = "LoginMainUI_start";
            button.gameObject.SetActive(false);
        }
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void SetServerUI(string maintainTexture, string serverName, string statusName)
    {
        serverMaintainSpr.spriteName = maintainTexture;
        serverNameLab.text = serverName;
        serverStatusLab.text = statusName;
    }
}
