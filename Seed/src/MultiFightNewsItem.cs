/*
 * Holds the label whose text and height MultiFightEnter.addNewsItem sets and measures.
 */
using UnityEngine;

public class MultiFightNewsItem : MonoBehaviour {

    public UILabel label;

}
