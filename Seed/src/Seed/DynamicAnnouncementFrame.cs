/*
 * Holds the announcements parsed from a sign-in reply in a static list and opens the announcement
 * window only when that list is not empty. Start adds one title per announcement, tagged with its
 * index as a string, and shows the first entry. A title click sends that index back and shows the
 * matching entry. addAnnouncements must run before Register, since Register reads the flag it
 * sets.
 */
using System.Collections.Generic;
using Boomlagoon.JSON;

namespace Seed
{
    /// <summary>
    /// The sign-in server's announcements, shown on the login screen when there are any.
    /// </summary>
    internal class DynamicAnnouncementFrame : GUIFrame
    {
        public class AnnouncementInfo
        {
            public string title;
            public string content;
        }

        public static List<AnnouncementInfo> announcements = new List<AnnouncementInfo>();
        /// <summary>
        /// Starts true, so Register shows nothing until a reply with entries has been parsed.
        /// </summary>
        public static bool announcementIsNull = true;

        /// <summary>
        /// Takes the announcements of a reply: {"list": [{"title": ..., "content": ...}, ...]}.
        /// </summary>
        public static void addAnnouncements(string json)
        {
            // Each reply replaces the previous announcements rather than adding to them.
            announcements.Clear();
            JSONArray list = JSONObject.Parse(json).GetArray("list");
            // A reply without a list array leaves the list empty and sets the flag back to true
            // below.
            if (list != null)
            {
                foreach (JSONValue item in list)
                {
                    AnnouncementInfo info = new AnnouncementInfo();
                    info.title = item.Obj.GetString("title");
                    info.content = item.Obj.GetString("content");
                    announcements.Add(info);
                }
            }
            // The flag is derived from the list after parsing, so an empty array counts the same
            // as a missing one.
            announcementIsNull = announcements.Count == 0;
        }

        public static void Register()
        {
            if (announcementIsNull)
            {
                return;
            }
            App.game.guiMgr.RegisterFrame<DynamicAnnouncementFrame>("DynamicAnnouncement");
            App.game.guiMgr.ShowFrame("DynamicAnnouncement", false);
        }

        public override void RegisterEvents()
        {
            App.game.guiMgr.RegisterEvent("DynamicAnnouncement_select", DynamicAnnouncement_select);
            App.game.guiMgr.RegisterCloseEvent("DynamicAnnouncement", DynamicAnnouncement_close);
        }

        public override void UnRegisteEvents()
        {
            App.game.guiMgr.UnRegisterEvent("DynamicAnnouncement_select");
            App.game.guiMgr.UnRegisterCloseEvent("DynamicAnnouncement");
        }

        public override void Start()
        {
            for (int i = 0; i < announcements.Count; i++)
            {
                DynamicAnnouncement.Instance.AddTitle(announcements[i].title, i.ToString());
            }
            // Index 0 exists here because Register only opens the window when the list is not
            // empty.
            DynamicAnnouncement_select("0");
        }

        void DynamicAnnouncement_select(string msg)
        {
            // The message is the index string that Start gave to AddTitle.
            AnnouncementInfo info = announcements[int.Parse(msg)];
            DynamicAnnouncement.Instance.Show(info.title, info.content);
        }

        void DynamicAnnouncement_close(string msg)
        {
            // Unregistering is all the close does; the static list stays filled for the next
            // Register.
            App.game.guiMgr.UnRegisterFrame("DynamicAnnouncement");
        }
    }
}
