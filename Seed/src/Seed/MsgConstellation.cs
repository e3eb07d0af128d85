/*
 * Sends requests for the Words package and handles their replies, feeding results into
 * ConstellationMgr and the constellation frame. Every sender calls ConnectingFrame.StartConnect
 * before sending, and the matching Response handler calls EndConnect before it reads the reply, so
 * the connecting state opens and closes around each round trip. A request is built as a protobuf
 * object, serialized, and sent under an id spliced from Packages.Words and a WordsCmd value. One
 * static field links SendDiligence to ResponseDiligence: the host type recorded on send is written
 * onto the reply, because the reply carries no type of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using words;

namespace Seed
{
    /// <summary>
    /// Holds only static methods and the static diligenceHost field; instances hold nothing.
    /// </summary>
    class MsgConstellation
    {
        public MsgConstellation() { }

        //缓存当前点击的可触发状态的类型。
        //服务端反回的硬币状态中没有type字段，只有当次值和相加的数值。
        //为了区分是全身还是根骨 缓存type做校验。
        private static int diligenceHost = 0;


        /// <summary>
        /// 发送拉去info信息
        /// </summary>
        public static void SendFindWords()
        {
            // Opens the connecting state; ResponseFindWords closes it with EndConnect.
            ConnectingFrame.StartConnect(string.Empty);

            var findWords = new FindWords();

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(findWords);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kFindWordsCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindWords");
        }
        /// <summary>
        /// 返回拉去info信息
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseFindWords(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            FindWordsResponse response = SysUtil.DeserializeProtobuf<FindWordsResponse>(msg.Value);

            // The frame is registered and shown before ConstellationMgr is initialized with the
            // reply, so the manager's data arrives after the frame is open.
            ConstellationFrame.Register();
            App.game.guiMgr.ShowFrame("Constellation", false);
            //初始化数据。
            ConstellationMgr.Instance.Init(response);
            Debuger.Log("ResponseFindWords");
        }



        /// <summary>
        /// 发送物理百科
        /// </summary>
        public static void SendGrowthSoul(int starId, List<int> locktype, bool isGold)
        {
            ConnectingFrame.StartConnect(string.Empty);

            var growthSoul = new GrowthSoul();
            growthSoul.word_id = starId;
            // Lock types are copied in list order; an empty list sends no lock types, and a null
            // list throws at Count.
            for (int i = 0; i < locktype.Count; i++)
            {
                growthSoul.lock_type.Add(locktype[i]);
            }
            growthSoul.is_gold = isGold;

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(growthSoul);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kGrowthSoulCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGrowthSoul");
        }
        /// <summary>
        /// 服务端返回物理百科
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseGrowthSoul(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            GrowthSoulResponse response = SysUtil.DeserializeProtobuf<GrowthSoulResponse>(msg.Value);

            // Forwards the reply's list with the flag false to the same success handler.
            ConstellationMgr.Instance.UpdateStarAttSuccess(response.list, false);
            Debuger.Log("ResponseGrowthSoul");
        }



        /// <summary>
        /// 发送魔法百科
        /// </summary>
        public static void SendAddSoulProperty(int starID)
        {
            ConnectingFrame.StartConnect(string.Empty);

            var addSoul = new AddSoulProperty();
            addSoul.word_id = starID;
            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(addSoul);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kAddSoulPropertyCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendAddSoulProperty ");
        }
        /// <summary>
        /// 服务端返回魔法百科
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseAddSoulProperty(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            AddSoulPropertyResponse response = SysUtil.DeserializeProtobuf<AddSoulPropertyResponse>(msg.Value);

            // The reply's list goes to AddStarAttSuccess, not to the handler used for GrowthSoul.
            ConstellationMgr.Instance.AddStarAttSuccess(response.list);
            Debuger.Log("ResponseAddSoulProperty");
        }

        /// <summary>
        /// 发送查询历练信息
        /// </summary>
        public static void SendFindDiligence()
        {
            ConnectingFrame.StartConnect(string.Empty);

            FindDiligence findDiligence = new FindDiligence();

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(findDiligence);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kFindDiligenceCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendFindDiligence");
        }
        /// <summary>
        /// 服务器返回查询历练信息
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseFindDiligence(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            FindDiligenceResponse response = SysUtil.DeserializeProtobuf<FindDiligenceResponse>(msg.Value);

            // The diligence query reply is handed directly to ClickStrenthenButton.
            ConstellationMgr.Instance.ClickStrenthenButton(response);
            Debuger.Log("ResponseFindDiligence");
        }

        /// <summary>
        /// 发送历练
        /// </summary>
        public static void SendDiligence(int dType, int hostType, int times, bool isGold)
        {
            ConnectingFrame.StartConnect(string.Empty);

            Diligence diligence = new Diligence();
            diligence.type = dType;
            diligence.times = times;
            diligence.is_gold = isGold;
            // hostType is cast to DiligenceType for the request and also cached. For example,
            // hostType 2 sets belong to (DiligenceType)2 and diligenceHost to 2, and
            // ResponseDiligence later copies that 2 back onto the reply.
            diligence.belong = (DiligenceType)hostType;
            diligenceHost = hostType;

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(diligence);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kDiligenceCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendDiligence");
        }
        /// <summary>
        /// 服务器返回历练
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseDiligence(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            DiligenceResponse response = SysUtil.DeserializeProtobuf<DiligenceResponse>(msg.Value);
            //记录这次抛的硬币属于那一块区域。
            response.belong = (DiligenceType)diligenceHost;

            ConstellationMgr.Instance.ConsolidateSuccess(response);
            Debuger.Log("ResponseDiligence");
        }

        /// <summary>
        /// 发送解锁选中的星
        /// </summary>
        public static void SendActiveWords(WordsType type)
        {
            ConnectingFrame.StartConnect(string.Empty);

            ActiveWords activeWords = new ActiveWords();
            activeWords.type = type;

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(activeWords);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kActiveWordsCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendActiveWords");
        }
        /// <summary>
        /// 服务器返回解锁选中的星
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseActiveWords(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            ActiveWordsResponse response = SysUtil.DeserializeProtobuf<ActiveWordsResponse>(msg.Value);

            // Manager state is updated from the reply's type and value before the frame refresh,
            // which is called with an empty string.
            ConstellationMgr.Instance.ActivedStarItem(response.type, response.value);
            ConstellationFrame.Instance.Constellation_StarItem(string.Empty);

            Debuger.Log("ResponseActiveWords");
        }



        /// <summary>
        /// 发送领取橙星奖励
        /// </summary>
        public static void SendReceiveStars(WordsType type, int stars)
        {
            ConnectingFrame.StartConnect(string.Empty);

            ReceiveStars receiveStars = new ReceiveStars();
            receiveStars.type = type;
            // Sends the words type and star count.
            receiveStars.stars = stars;

            byte[] optionsBuffer = SysUtil.GetByteFromProtoBuf(receiveStars);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(Packages.Words, (int)WordsCmd.kReceiveStarsCMD), optionsBuffer);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendReceiveStars");
        }
        /// <summary>
        /// 服务器返回领取橙星奖励
        /// </summary>
        /// <param name="msg"></param>
        public static void ResponseReceiveStars(NetMsg msg)
        {
            ConnectingFrame.EndConnect();

            ReceiveStarsResponse response = SysUtil.DeserializeProtobuf<ReceiveStarsResponse>(msg.Value);

            // The success handler takes no arguments; nothing from the reply is passed to it.
            ConstellationMgr.Instance.GetOrangeGiftSuccess();
            Debuger.Log("ResponseReceiveStars");
        }

    }
}
