using UnityEngine;

/// <summary>
/// Fills a dialog with the text of a text id.
/// </summary>
public class CreateDialog : MonoBehaviour
{
	public UILabel text;

	public void Create(int textId)
	{
		text.text = Seed.App.game.multiLangMgr.GetText(textId);
	}
}
