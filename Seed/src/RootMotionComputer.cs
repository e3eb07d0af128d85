using UnityEngine;

/// <summary>
/// Which part of the root's motion is taken.
/// </summary>
public enum RootMotionComputationMode
{
    /// <summary>
    /// Only the move over the ground; rising and falling stay with the animation.
    /// </summary>
    XZTranslation,
}

/// <summary>
/// Measures how far an animation moved the model's root bone since the last measure, so the
/// motion can move the whole character. applyMotion moves it here; a caller that manages it
/// (isManagedExternally) calls ComputeRootMotion, reads deltaPosition and moves it itself.
/// </summary>
public class RootMotionComputer : MonoBehaviour
{
    public bool applyMotion = true;
    public bool isManagedExternally = false;
    public RootMotionComputationMode computationMode = RootMotionComputationMode.XZTranslation;
    /// <summary>
    /// The root's move of the last measure, in the character's own space.
    /// </summary>
    public Vector3 deltaPosition = Vector3.zero;

    private Transform root;
    private Vector3 lastRootPosition;

    /// <summary>
    /// The root bone is the model's first child.
    /// </summary>
    public void Initialize()
    {
        root = transform.childCount > 0 ? transform.GetChild(0) : transform;
        lastRootPosition = root.localPosition;
    }

    /// <summary>
    /// Takes the root's move since the last call while state plays; the root goes back to where it
    /// was, so the animation does not carry the model off its place twice.
    /// </summary>
    public void ComputeRootMotion(AnimationState state)
    {
        if (root == null || state == null)
        {
            deltaPosition = Vector3.zero;
            return;
        }
        deltaPosition = root.localPosition - lastRootPosition;
        if (computationMode == RootMotionComputationMode.XZTranslation)
        {
            deltaPosition.y = 0;
        }
        root.localPosition = lastRootPosition + new Vector3(0, root.localPosition.y - lastRootPosition.y, 0);
        if (applyMotion)
        {
            transform.position += transform.TransformDirection(deltaPosition);
        }
    }
}
