/*
 * Drives one tab: SetState shows the active tab graphic and its page when showId equals tagId, and
 * otherwise shows the inactive graphic and hides the page. Calling it on every tab with the same
 * id leaves exactly one page visible as long as the tagIds are distinct.
 */
using UnityEngine;

public class FriendsKrTag : MonoBehaviour
{
    public UnityEngine.Transform actTra;
    public UnityEngine.Transform unActTra;
    public UnityEngine.Transform pageTra;
    public int tagId = 0;

    public void SetState(int showId)
    {
        if (showId == tagId)
        {
            actTra.localScale = new Vector3(1, 1, 1);
            unActTra.localScale = new Vector3(0, 0, 0);
            pageTra.localScale = new Vector3(1, 1, 1);
        }
        else
        {
            actTra.localScale = new Vector3(0, 0, 0);
            unActTra.localScale = new Vector3(1, 1, 1);
            pageTra.localScale = new Vector3(0, 0, 0);
        }
    }
}
