/*
 * One illustration step; an empty imageName makes Illustration show text instead.
 */
using UnityEngine;

public class IllustrationUIInfo{
	public class IllustrationInfo{
		public string text = string.Empty;
		public string imageName = string.Empty;
		public AudioClip audClip;
		public int timeMS;
	}
}
