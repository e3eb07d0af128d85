/*
 * Shows one chat line with its channel icon and keeps a cyclic cursor over the channel types
 * listed in channelType; callers set the cursor from a type and step it with changeChannel, which
 * returns the new index.
 */
using UnityEngine;
using System.Collections.Generic;

public class FightChat : MonoBehaviour {

    public UILabel messageLabel;
    public UISprite channelIcon;
    private int current =0;
    private int max = 0;
    public List<int> channelType = new List<int>();

    public static FightChat Instance;
	// Use this for initialization
    void Awake()
    {
        Instance = this;
        // Computed once here, so entries added to channelType later are never reached by
        // changeChannel.
        max = channelType.Count-1;
    }
    public void setChatMessage(string channel, string message)
    {
        channelIcon.gameObject.SetActive(true);
        channelIcon.spriteName = channel;
        messageLabel.text = message;
    }
    public void setCurrentChannel(int type)
    {
       current= getTargetChannelType(type);
    }
    /// <summary>
    /// Wraps past the last index: with three types, current 2 becomes 0. An unknown type leaves
    /// current at -1, so the next call yields 0.
    /// </summary>
    public int changeChannel()
    {
        current++;
        if (current > max)
        {
            current = 0;
        }
        return current;
    }
    private int getTargetChannelType(int type)
    {
        for(int i=0;i<channelType.Count;i++)
        {
            if (channelType[i] == type)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Hides the icon and empties the label; setChatMessage shows the icon again.
    /// </summary>
    public void closeMessage()
    {
        channelIcon.gameObject.SetActive(false);
        messageLabel.text = null;
    }
}
