/*
 * Holds one results row's labels, its itemId for lookup and a rank sprite. SetCurBg shows exactly
 * one of the selected and normal backgrounds.
 */
using UnityEngine;

public class MultiRankItem : MonoBehaviour {

	public UILabel rankLabel;
	public UILabel nameLabel;
	public UILabel killLabel;
	public UILabel deadLabel;
	public UILabel interLabel;
	public long itemId;
	public UISprite selBg;
	public UISprite normalBg;

	public UISprite rankTex;

    public void SetCurBg(bool isCur)
    {
        if (isCur)
        {
            selBg.enabled = true;
            normalBg.enabled = false;
        }
        else
        {
            selBg.enabled = false;
            normalBg.enabled = true;
        }
    }
}
