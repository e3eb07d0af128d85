using UnityEngine;

namespace Seed
{
    /// <summary>
    /// What the client knows of the signed-in role and its settings.
    /// </summary>
    class LocalUserData
    {
        public bool isOpenBgMusic = true;
        public bool isOpenGameMusic = true;
        public bool isHidePlayer = false;

        // signin
        public long UserID = 0;
        public string Nickname = string.Empty;
        public int Career = 0;

        // world
        /// <summary>
        /// The local player's actor data, from the time it is placed in a scene.
        /// </summary>
        public ActorData actorData = null;

        /// <summary>
        /// Whether the actor of this server id is the local player.
        /// </summary>
        public bool IsLocalUser(long id)
        {
            return id == UserID;
        }

        // social
        // mails not opened yet
        public int curMailNum = 0;

        // tasks

        // items
        // The worn equipment by slot (item ids, 0 for none).
        public int weapon = 0;
        public int ring = 0;
        public int head = 0;
        public int chest = 0;
        public int shoes = 0;
        public int necklace = 0;

        /// <summary>
        /// Dresses the local player's actor in the scene anew in the worn equipment and costumes,
        /// with its glows and gold halo; nothing when it is in no scene.
        /// </summary>
        public void ChangeSceneModel()
        {
            PlayerObject player = ObjectContainer.GetPlayerObject(UserID);
            if (player == null)
            {
                return;
            }
            // the hook of the weapon on each career's base (monkey, fox, rabbit, bull)
            int weaponType = new int[] { 0, 2, 1, 1, 3 }[Career];
            Model model = CommonTools.createRoleModel(fashionChest, fashionWeapon, Career, ObjectFact.CareerBase(Career), head, chest, ring, shoes, necklace, weapon, weaponType, wingLv);
            ModelFact.CreateWeaponEffect(weapon, model, fashionWeapon <= 0);
            ModelFact.CreateRoleEffect(necklace, head, weapon, chest, ring, shoes, Career, model, fashionChest <= 0, false);
            GameObject old = player.GameObjectEntity;
            model.baseModel.transform.position = old.transform.position;
            model.baseModel.transform.rotation = old.transform.rotation;
            foreach (Transform t in model.baseModel.GetComponentsInChildren<Transform>(true))
            {
                t.gameObject.layer = old.layer;
            }
            model.baseModel.AddComponent<CharacterController>();
            if (App.game.sceneMgr.sceneCamera.Target == old)
            {
                App.game.sceneMgr.sceneCamera.Target = model.baseModel;
            }
            player.model.DestroyModel();
            player.model = model;
            player.aniController = model.baseModel.AddComponent<AnimationController>();
            player.aniController.ownerId = UserID;
            if (player.actorItem != null)
            {
                player.actorItem.Target = model.baseModel;
            }
            player.AddInfomation();
            player.shadowObject = App.game.sceneMgr.effectManager.CreateEffect(PlayerObject.CurSelfHaloId(), new Vector3(0f, 0.2f, 0f), player, true);
            if (player.shadowObject != null)
            {
                player.shadowObject.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
                player.shadowObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
        }

        // looks
        public delegate void SyncLab(profile.Sync.SyncType type, int resourceId);

        public int Level = 0;
        public int Exp = 0;
        public int ExpMax = 0;
        public long Coin = 0;
        public long Diaminds_Blue = 0;
        public long Diaminds_Red = 0;
        public int Honor = 0;
        public int Essence = 0;
        public int Vip = 0;
        public int Stamina = 0;
        public int WorldBossStamina = 0;
        public int CombatPower = 0;
        public int PetCombatPower = 0;
        public int Denounce = 0;
        public int PetSoul = 0;
        public int WordsSoul = 0;
        public int CrossExperience = 0;
        public int Crystal = 0;
        public int omniSpirit = 0;
        public int omniFragment = 0;
        public int MedicineNum = 0;
        public int MedicineRecover = 0;
        public long MedicineRecoverStamp = 0;
        public bool MedicineAutoPurchase = false;
        public int MyGuildId = 0;
        public int wingLv = 0;
        public System.Collections.Generic.List<int> owePetId = new System.Collections.Generic.List<int>();
        // gild level by equipment position (1 to 6)
        public System.Collections.Generic.Dictionary<int, int> gildData = new System.Collections.Generic.Dictionary<int, int>();
        // what the last resource sync added, for the obtain tips
        public int changeExp = 0;
        public long changeCoin = 0;
        public long changeDiaminds_Blue = 0;
        public int changeEssence = 0;
        public int changeDenounce = 0;
        public int changePetSoul = 0;
        public int changeWordsSoul = 0;
        public int changeCrossExperience = 0;
        public int changeStamina = 0;
        public int changeCrystal = 0;
        public bool levelupFlag = false;
        public MenuMgr menuMgr = new MenuMgr();
        public int petFreeTime = 0;
        public int SecretShopTime = 0;
        // the game time when the server gave SecretShopTime
        public float SecretShopStamp = 0f;
        public int isDisplayRecharge = 0;
        // run after every resource sync
        public System.Collections.Generic.List<SyncLab> syncLabList = new System.Collections.Generic.List<SyncLab>();

        public void RegisterSyncLab(SyncLab syncLab)
        {
            if (!syncLabList.Contains(syncLab))
            {
                syncLabList.Add(syncLab);
            }
        }

        public void UnRegisterSyncLab(SyncLab syncLab)
        {
            syncLabList.Remove(syncLab);
        }

        // the battle skill slots (1 to S_MaxBattleSkill on the wire); an empty slot has Id -1
        public const int S_MaxBattleSkill = 4;
        public System.Collections.Generic.List<BattleSkill> battleSkills = new System.Collections.Generic.List<BattleSkill>();
        public bool hasNewSkill = false;
        // the worn title, 0 for none
        public int titleId = 0;
        // the worn costumes (item ids), -1 for none
        public int fashionWeapon = -1;
        public int fashionChest = -1;

        // pets

        // cards

        // shop
        public bool isPowerUp = false;

        // guild
        public string myGuildName = string.Empty;
        /// <summary>
        /// The player's guild position (1 chairman ... 4 member), 0 in no guild.
        /// </summary>
        public int myGuildStatusId = 0;

        // pvp

        // pve
        /// <summary>
        /// The last dungeon fight was lost.
        /// </summary>
        public bool pveLost = false;
        public SinglePVEUserData SinglePveData = new SinglePVEUserData();
        public MultiPVEUserData MultiPveData = new MultiPVEUserData();

        // events
        public int WantedRank = 0;
        public int HistroyRank = 0;
        /// <summary>
        /// The diamonds of a history-ranking reward not shown yet; -1 when there is none.
        /// </summary>
        public int WantedDiamond = -1;

        public void Start()
        {
        }

        /// <summary>
        /// Turns the background music of the start scene on or off as set.
        /// </summary>
        public void SetingGameSound()
        {
            GameObject main = GameObject.Find("main");
            if (main != null)
            {
                main.GetComponent<AudioSource>().mute = !isOpenBgMusic;
            }
        }

        /// <summary>
        /// Applies the "hide other players" setting; the scene states read isHidePlayer when they
        /// place players.
        /// </summary>
        public void SetingPlayerShow()
        {
        }
    }
}
