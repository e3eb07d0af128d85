using UnityEngine;

/// <summary>
/// Receives roam-finished callbacks by method name and passes them to the scene camera.
/// </summary>
public class RoamCameraObj : MonoBehaviour
{

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {

    }

    void OnCompleteRoamRotation()
    {
        Seed.App.game.sceneMgr.sceneCamera.OnCompleteRoamRotation();
    }

    void OnCompleteRoamPos()
    {
        Seed.App.game.sceneMgr.sceneCamera.OnCompleteRoamPos();
    }

    void OnCompleteRoamTarget()
    {
        Seed.App.game.sceneMgr.sceneCamera.OnCompleteRoamTarget();
    }
}
