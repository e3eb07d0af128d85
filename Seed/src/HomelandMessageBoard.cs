/*
 * Runs a two-tab board: one tab holds player messages and the other holds news rows, and both are
 * built by cloning a template into a scroll view. Each clone goes into a list in the same order it
 * enters its scroll view, and deleteMessage relies on that order to remove by index. Messages are
 * deduplicated by id; news rows are not.
 */
using UnityEngine;
using System.Collections.Generic;

public class HomelandMessageBoard : MonoBehaviour {

	public List<HomelandMessage> messages = new List<HomelandMessage> ();

	public List<HomelandNews> newses = new List<HomelandNews> ();

	public GameObject selectOfTag1;
	public GameObject unselectOfTag1;
	public GameObject selectOfTag2;
	public GameObject unselectOfTag2;

	public GameObject frameOfTag1;
	public GameObject frameOfTag2;

	public UIInput messageInput;
	public UILabel popularityLabel;

	public ScrollViewController messageScrollView;
	public HomelandMessage messageItem;

	public ScrollViewController newsScrollView;
	public HomelandNews newsItem;

	public static HomelandMessageBoard Instance;

	void Awake()
	{
		Instance = this;
	}

	void Update()
	{
	}

	/// <summary>
	/// Returns the length of the text typed in the input field, not a count of board messages.
	/// </summary>
	public int getMessageCount()
	{
		return messageInput.value.Length;
	}

	/// <summary>
	/// Tab 1 or 2 shows that tab's selected marker and frame plus the other tab's unselected
	/// marker; any other number changes nothing.
	/// </summary>
	public void setTagActive(int tagNo)
	{
		if (tagNo == 1)
		{
			selectOfTag1.SetActive(true);
			unselectOfTag2.SetActive(true);
			frameOfTag1.SetActive(true);

			selectOfTag2.SetActive(false);
			unselectOfTag1.SetActive(false);
			frameOfTag2.SetActive(false);
		}
		else if(tagNo == 2)
		{
			selectOfTag1.SetActive(false);
			unselectOfTag2.SetActive(false);
			frameOfTag1.SetActive(false);
			
			selectOfTag2.SetActive(true);
			unselectOfTag1.SetActive(true);
			frameOfTag2.SetActive(true);
		}
	}

	public void clearMessage()
	{
		messageScrollView.clearItems ();

		// Each row's object is destroyed and its slot nulled before the list is emptied.
		for (int i=0;i<messages.Count;i++)
		{
			GameObject.Destroy(messages[i].gameObject);
			messages[i] = null;
		}

		messages.Clear ();
	}

	public void clearNews()
	{
		newsScrollView.clearItems ();
		
		for (int i=0;i<newses.Count;i++)
		{
			GameObject.Destroy(newses[i].gameObject);//直接销毁当前对象
			newses[i] = null;//将当前引用置空，让垃圾回收器自动处理回收工作
		}
		
		newses.Clear ();
	}

	public void addMessage(string iconName,string vipName,int level,string playerName,string messageTime,string messageContext,int messageId,bool isshow)
	{
		// A message whose id is already on the board is dropped with no change.
		if (ifContainTargetMessage (messageId)) 
		{
			return;
		}

		GameObject newMessage = Instantiate (messageItem.gameObject);
		newMessage.transform.parent = messageScrollView.transform;
		// Reparenting keeps the world scale, so the local scale is set back to one afterwards.
		newMessage.transform.localScale = Vector3.one;
		
		HomelandMessage item = newMessage.GetComponent<HomelandMessage> ();
		item.setPlayerIcon (iconName);
		item.setVipLevel (vipName);
		item.setPlayerLevel (level);
		item.setPlayerName (playerName);
		item.setMessageTime (messageTime);
		item.setMessageContext (messageContext);
		item.setMessageId (messageId);
		item.setMessageDeleteShow (isshow);
		
		messageScrollView.addItem (newMessage.transform, false);
		messages.Add (item);
	}

	bool ifContainTargetMessage(int id)
	{
		for (int i=0;i<messages.Count;i++)
		{
			// Compares against each row's id, parsed back from its delete button's Tag.
			if(messages[i].getMessageId()==id)
			{
				return true;
			}
		}

		return false;
	}

	public void addNews(string time,string context,long roleId,bool isshow)
	{
		GameObject newNews = Instantiate (newsItem.gameObject);
		newNews.transform.parent = newsScrollView.transform;
		newNews.transform.localScale = Vector3.one;
		
		HomelandNews item = newNews.GetComponent<HomelandNews> ();
		item.setTimeContext (time);
		item.setNewsContext (context);
		item.setNewsId (roleId);
		item.setVisitBackShow (isshow);
		
		newsScrollView.addItem (newNews.transform, false);
		newses.Add (item);
	}

	public void deleteMessage(int messageId)
	{
		int tempIndex = -1;
		for (int i=0;i<messages.Count;i++)
		{
			// Compares as strings because the id is stored as text in the Tag. The found index is
			// valid for both the scroll view and the list, since addMessage appends to both
			// together.
			if(messages[i].messageDelete.Tag==messageId.ToString())
			{
				tempIndex = i;
				break;
			}
		}

		if(tempIndex>=0)
		{
			messageScrollView.removeItem (tempIndex);
			messages.RemoveAt(tempIndex);
		}
	}

	public void setPopularity(int popularity)
	{
		popularityLabel.text = popularity.ToString ();
	}
}
