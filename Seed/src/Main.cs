using System.Collections.Generic;
using UnityEngine;
using Seed;

/// <summary>
/// The object the start scene holds: it creates the game and passes the engine's calls on to it.
/// </summary>
public class Main : MonoBehaviour
{
    public static Main Instance = null;

    /// <summary>
    /// Objects kept across level loads; a restart destroys them.
    /// </summary>
    public static List<GameObject> UnDestoryedObjects = new List<GameObject>();

    public bool IsDebug = false;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        App.Create();
        App.Instance.Start();
    }

    void Update()
    {
        App.Instance.Update();
    }

    void FixedUpdate()
    {
        App.Instance.FixedUpdate();
    }

    void LateUpdate()
    {
        App.Instance.LateUpdate();
    }

    void OnGUI()
    {
        App.Instance.OnGUI();
    }

    void OnApplicationPause(bool pause)
    {
        App.Instance.Pause(pause);
    }

    void OnDestroy()
    {
        if (App.Instance != null)
        {
            App.Instance.Shutdown();
        }
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Starts the error report anew; called when the server addresses change.
    /// </summary>
    public void BeginPostLog()
    {
        Log.Instance.RegisterLog();
    }
}
