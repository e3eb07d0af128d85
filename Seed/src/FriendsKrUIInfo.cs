/*
 * Plain data classes that carry display values into the row components: GameFriendItem into
 * FriendsKrItem, KakaoFriendItem into FriendsKrKakaoItem, KakaoItem into FriendsKrKakaoIdItem and
 * ApplyKakaoReward into FriendsKrApplyRewardItem. String fields start as string.Empty because the
 * row code calls CompareTo on them to decide visibility, and a null field would throw there.
 */
using UnityEngine;

public class FriendsKrUIInfo
{
    public class GameFriendItem
    {
        public long roleId;
        public bool showButton;
        public string vip = string.Empty;
        public string headIcon = string.Empty;
        public string name = string.Empty;
        public string lv = string.Empty;
        public string bg = string.Empty;
        public string fight = string.Empty;
        /// <summary>
        /// Empty hides the offline-time label in FriendsKrItem; any text is shown only while
        /// showButton is false.
        /// </summary>
        public string notOlTime = string.Empty;
    }

    public class KakaoFriendItem
    {
        public long roleId;
        public string kakaoId = string.Empty;
        public bool sameServer;
        public string bg = string.Empty;
        public bool canAddGameFriend;
        public string vip = string.Empty;
        public string headIcon = string.Empty;
        public string roleName = string.Empty;
        public Texture kakaoIcon;
        public string kakaoName = string.Empty;
        public string lv = string.Empty;
        public string olState = string.Empty;
        public bool canGetGift = false;
        /// <summary>
        /// Empty means a gift can be given now; any other text replaces the give button as a
        /// countdown.
        /// </summary>
        public string giveGiftCountdownTime = string.Empty;
    }

    public class KakaoItem
    {
        public Texture icon;
        public string kakaoId = string.Empty;
        public string name = string.Empty;
        /// <summary>
        /// Defaults to true, so a new item shows the invite button unless the caller clears it.
        /// </summary>
        public bool canApply = true;
    }

    public class ApplyKakaoReward
    {
        public int needNumb = 0;
        public int index = 0;
        public bool canGet = false;
        public bool geted = false;
        public string name = string.Empty;
    }
    public FriendsKrUIInfo()
    {

    }
}
