/*
 * Declares global callback delegate types (a trigger callback with owner, other object, network id
 * and skill id; tween end; text-list click; drag delta; finish notices) and a three-level water
 * quality enum.
 */
using UnityEngine;

public delegate void TriggerCallBack(GameObject owner, GameObject other, long netId, int skillId);

public delegate void TweenEnd();

[AddComponentMenu("NGUI/UI/Text List")]
public delegate void UITextListClickEvent(string tag);

public enum WaterQuality
{
    High = 2,
    Medium = 1,
    Low = 0,
}

public delegate void delModelControl(Vector2 delta);

delegate void delePVPProcessFinishNotice();

public delegate void deleshowfinish(int id);
