/*
 * Requests the announcement text and hands the reply to the announcement frame. Unlike other
 * requests, it shows no connecting indicator. The reply is shown only if
 * AnnouncementFrame.Instance already exists; otherwise the text is only logged and then dropped.
 */
using announcement;

namespace Seed
{
    internal class MsgAnnouncement
    {
        public static void SendGetAnnouncement()
        {
            GetAnnouncement getAnnouncement = new GetAnnouncement();
            byte[] value = SysUtil.GetByteFromProtoBuf(getAnnouncement);
            NetMsg msg = new NetMsg(SysUtil.MsgIdSplice(21, 0), value);
            App.game.netMgr.SendMsg(msg);
            Debuger.Log("SendGetAnnouncement");
        }

        public static void ResponseGetAnnouncement(NetMsg msg)
        {
            Debuger.Log("ResponseGetAnnouncement");
            GetAnnouncementResponse getAnnouncementResponse = new GetAnnouncementResponse();
            getAnnouncementResponse = SysUtil.DeserializeProtobuf<GetAnnouncementResponse>(msg.Value);
            string text = getAnnouncementResponse.content;
            Debuger.Log("ResponseGetAnnouncement content:" + text);
            // ShowFrame runs before AddMsg, so the frame is visible when the text is appended.
            if (AnnouncementFrame.Instance != null)
            {
                App.game.guiMgr.ShowFrame("Announcement", false);
                AnnouncementFrame.Instance.AddMsg(text);
            }
        }
    }
}
