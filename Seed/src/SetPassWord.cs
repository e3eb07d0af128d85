using UnityEngine;

/// <summary>
/// The account's password for carrying it over to another device: the account id to quote, the
/// date of the last change, and the new password twice.
/// </summary>
public class SetPassWord : MonoBehaviour
{
    public static SetPassWord Instance = null;

    public UILabel accountIDLab;
    public UILabel dateLab;
    public UIInput passWord;
    public UIInput rePassWord;
    public GameObject firstSetTitle;
    public GameObject modifyTitle;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    public void setAccountID(string id)
    {
        accountIDLab.text = id;
    }

    public void setAccountDate(string date)
    {
        dateLab.text = date;
    }

    /// <summary>
    /// The title says "set" before the first password, "change" afterwards.
    /// </summary>
    public void setFirstSet(bool first)
    {
        firstSetTitle.SetActive(first);
        modifyTitle.SetActive(!first);
    }
}
