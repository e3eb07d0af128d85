/*
 * Checks town levels end to end through a GameRun session. TownArt survives level loads and,
 * whenever a town level loads, adds two NPC marks and a walkable ground box. The three tests enter
 * the main city and check its NPCs, camera, UI and portal travel; the refusal of a locked or
 * unlisted town; and taps on the ground and on an NPC. TownArt.Add has to run before EnterMainCity
 * so that its load hook sees the first town.
 */
using System.Linq;
using Seed;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// What the towns' scene files hold (the levels load empty here): the NPC marks and the ground.
    /// </summary>
    class TownArt : MonoBehaviour
    {
        /// <summary>
        /// These positions place the marks and are also what the tests assert against and tap on.
        /// </summary>
        public static readonly Vector3 PortalKeeper = new Vector3(4, 0, -3), Guard = new Vector3(-5, 0, 2);

        /// <summary>
        /// Because the object is never destroyed, this runs on every level load; only levels named
        /// "obsidian_" other than the empty one get marks and ground.
        /// </summary>
        void OnLevelWasLoaded(int level)
        {
            if (!Application.loadedLevelName.StartsWith("obsidian_") || Application.loadedLevelName == "obsidian_empty") return;
            GameObject marks = new GameObject("AddNpcToScene");
            Mark(marks, 10001, PortalKeeper);
            Mark(marks, 10002, Guard);
            GameObject ground = new GameObject("ground");
            // A default one-unit BoxCollider centred at (0, -0.5, 6) spans y -1 to 0 and z 5.5 to
            // 6.5, so its top face holds the point (0, 0, 6) that the walking test taps.
            ground.layer = LayerMask.NameToLayer("Runable");
            ground.AddComponent<BoxCollider>();
            ground.transform.position = new Vector3(0, -0.5f, 6);
        }

        /// <summary>
        /// Each mark is a child of the shared parent, named "npc" plus the id, and carries an
        /// NpcInformation holding that id.
        /// </summary>
        static void Mark(GameObject marks, int npc, Vector3 at)
        {
            GameObject mark = new GameObject("npc" + npc);
            mark.transform.parent = marks.transform;
            mark.transform.position = at;
            mark.AddComponent<NpcInformation>().ID = npc;
        }

        public static void Add()
        {
            Object.DontDestroyOnLoad(new GameObject("TownArt").AddComponent<TownArt>().gameObject);
        }
    }

    public class WorldTests
    {
        [Fact]
        public void The_main_city_shows_its_npcs_player_and_menus_and_its_portal_leads_to_another_town()
        {
            using (GameRun run = new GameRun())
            {
                TownArt.Add();
                run.EnterMainCity();
                NpcSceneState town = (NpcSceneState)App.game.sceneMgr.State;
                Assert.Equal(1, town.MapId);
                Assert.Equal("obsidian_yingdi", Application.loadedLevelName);
                // Mark 10001 is found by client id at its mark position, while the scene's NPC
                // list is asserted to hold only 10002.
                Assert.Equal(TownArt.PortalKeeper, ObjectContainer.GetPlayerObjectByClientId(10001).Position);
                Assert.Equal(new[] { 10002 }, town.NpcObjectList.Select(n => n.actorData.clientId));
                Assert.Same(Me.GameObjectEntity, App.game.sceneMgr.sceneCamera.Target);
                // One frame passes before the camera position is read, which must then equal the
                // player's position offset by (6.1, 10, 6).
                Host.Frames(1);
                Assert.Equal(Me.Position + new Vector3(6.1f, 10f, 6f), App.game.sceneMgr.sceneCamera.MainCamera.transform.position);
                string shown = Host.Show("UI Root");
                Assert.Contains("Name \"Aki\"", shown);
                Assert.Contains("Name \"Guard\"", shown);
                Assert.Contains("level \"12\"", shown);
                Assert.Contains("fightLab \"1850\"", shown);
                // The energy label fills in later, so the run is stepped until it reads 80/100.
                Assert.True(run.RunUntil(() => MainPlayerInfo.Instance.energy.text == "80/100"));

                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/map"));
                Assert.Contains("sceneName \"Trap Valley\"", Host.Show("UI Root/MapPortal"));
                Assert.True(Host.Click("UI Root/MapPortal/mapPortalItemsControl/ItemsPos/obsidian_xianjing01/enterBtn"));
                // Arrival means the state is an NpcSceneState for map 2 and GUI loading has ended.
                Assert.True(run.RunUntil(() => App.game.sceneMgr.State is NpcSceneState t && t.MapId == 2 && !App.game.sceneMgr.GUILoaing));
                Assert.Equal("obsidian_xianjing01", Application.loadedLevelName);
                Assert.NotNull(Me);
                Assert.Equal(2, App.game.sceneMgr.SceneLastNpcMapId);
            }
        }

        [Fact]
        public void A_town_above_the_players_level_stays_closed_and_a_town_the_list_lacks_is_refused()
        {
            // The scripted replies give the player level 8 and answer any map change with map 77.
            using (GameRun run = new GameRun(server =>
            {
                GameRun.Reply(server, 10, 4, new profile.GetUserInfoResponse { level = 8 });
                GameRun.Reply(server, 1, 4, new raid.ChangeMapResponse { map_id = 77 });
            }))
            {
                run.EnterMainCity();
                Assert.True(Host.Click("UI Root/MainCityFunc/Area1/map"));
                Assert.Contains("level \"Level 10\"", Host.Show("UI Root/MapPortal/mapPortalItemsControl/ItemsPos/obsidian_xianjing01"));
                // At level 8 against "Level 10", the dialog shows the requirement and no message
                // with id (1, 4) reaches the server.
                Assert.True(Host.Click("UI Root/MapPortal/MapPortal_Enter", "1"));
                Assert.Equal("Level 10", CommonDialog.Instance.lblText.text);
                Assert.DoesNotContain(run.Server.Received, m => m.Id == GameServer.Server.Id(1, 4));

                // This request is sent, but the reply names map 77, which the town list lacks, so
                // a refusal is shown and the player stays on map 1.
                Assert.True(Host.Click("UI Root/MapPortal/MapPortal_Enter", "0"));
                Assert.True(run.RunUntil(() => CommonDialog.Instance.lblText.text == "That town is not on the map."));
                Assert.Equal(1, ((NpcSceneState)App.game.sceneMgr.State).MapId);
            }
        }

        /// <summary>
        /// The world point is turned into screen coordinates, and the press and the release each
        /// get their own frame.
        /// </summary>
        static void Tap(Vector3 world)
        {
            Input.mousePosition = App.game.sceneMgr.sceneCamera.MainCamera.WorldToScreenPoint(world);
            Input.SetMouseButton(0, true);
            Host.Frames(1);
            Input.SetMouseButton(0, false);
            Host.Frames(1);
        }

        [Fact]
        public void A_tap_on_the_ground_walks_the_player_there_and_one_on_the_portal_keeper_opens_the_town_list()
        {
            using (GameRun run = new GameRun())
            {
                TownArt.Add();
                run.EnterMainCity();
                // One frame lets the camera settle before the tap's screen point is computed.
                Host.Frames(1);
                Tap(new Vector3(0, 0, 6));
                Assert.IsType<GameMoveAction>(Me.CurrentAction);
                Assert.True(run.RunUntil(() => Me.CurrentAction is GameStopMoveAction));
                // x is checked to two decimals, but z only to a whole unit.
                Assert.Equal(0f, Me.Position.x, 2);
                Assert.Equal(6f, Me.Position.z, 0);

                Assert.Null(Host.Find("UI Root/MapPortal"));
                Tap(TownArt.PortalKeeper);
                Assert.NotNull(Host.Find("UI Root/MapPortal"));
            }
        }
    }
}
