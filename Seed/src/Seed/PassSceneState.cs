/*
 * Sets up a single-player PVE battle scene on top of BattleSceneState. Start runs the base
 * startup, then replaces the scene's camera settings with values read from config, registers the
 * battle GUI frames, and tags the scene with the PVE area ID. PreloadRes instantiates this scene's
 * own assets after the base preloads.
 */
using System;
using System.Globalization;
using UnityEngine;

namespace Seed
{
  internal class PassSceneState : BattleSceneState
  {
    public PassSceneState(string name, SceneMgr mgr) : base(name, mgr)
    {

    }

    public override void RegisterRes()
    {
      base.RegisterRes();
    }

    public override void UnRegisterRes()
    {
      base.UnRegisterRes();
    }

    public override void Start()
    {
      base.Start();

      initCamera();
      initGUI();

      // This is assigned after base.Start and after the camera and GUI setup, so code that runs in
      // those steps sees the earlier value.
      BattleSceneID = (int)RecordingStaticsss.GameArea.PVE;
    }

    protected override void PreloadRes()
    {
      base.PreloadRes();
      App.game.resMgr.Instantiate("PassWin", true);
      App.game.resMgr.Instantiate("jiesuan_caidai_bg.png", true);
      App.game.resMgr.Instantiate("BattleAccounts", true);
      
      App.game.resMgr.Instantiate("pve_diyu_bg.png", true);
      App.game.resMgr.Instantiate("single_pve_knife.png", true);
      App.game.resMgr.Instantiate("single_pve_shield.png", true);
      App.game.resMgr.Instantiate("single_pve_knife2.png", true);
      App.game.resMgr.Instantiate("single_pve_shield2.png", true);
    }

    private void initGUI()
    {
      ActorBloodFrame.Register(true);
      App.game.guiMgr.RegisterFrame<BattlePlayerInfoFrame>("BattlePlayerInfo");
      App.game.guiMgr.ShowFrame("BattlePlayerInfo", false);

      ActivityMainUIFrame.Register(true);

      ComboFrame.Register(true);
    }

    private void initCamera()
    {
      GameObject main_camera = GameObject.Find("Main Camera");

      // 先销毁场景自带的摄像机,不然会引起很多问题
      if (main_camera != null)
      {
        GameObject.Destroy(main_camera);
      }

      // 设置单人pve的摄像机参数
      string[] values = SysDef.GetConfig("camera_rotation_pve").Split(',');
      Vector3 pveCamera_rotation = new Vector3
      (
        float.Parse(values[0], CultureInfo.InvariantCulture),
        float.Parse(values[1], CultureInfo.InvariantCulture),
        float.Parse(values[2], CultureInfo.InvariantCulture)
      );
      // The angles go on the scene manager's camera, not on the scene's own camera, which was
      // destroyed above.
      App.game.sceneMgr.sceneCamera.MainCamera.transform.localEulerAngles = pveCamera_rotation;

      string fieldOfView = SysDef.GetConfig("camera_fieldOfView_pve");
      // float.Parse uses the invariant culture, so a config value like "45.5" parses the same
      // where the decimal separator is a comma.
      float pveCamera_fieldOfView = float.Parse(fieldOfView, CultureInfo.InvariantCulture);
      App.game.sceneMgr.sceneCamera.MainCamera.GetComponent<Camera>().fieldOfView = pveCamera_fieldOfView;
    }
  }
}
