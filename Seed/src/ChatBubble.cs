/*
 * Sizes a three-part speech bubble around its label. The middle sprite keeps a fixed width and is
 * taller by the arrow height, and the left and right sprites share the remaining width.
 * SetChatContent measures the text, wraps it at 200 wide and splits the width according to
 * arrowDirection and leftPartWidth. With autoDestroy set, Update counts destroyCountdown down
 * once, then destroys or hides the bubble.
 */
using UnityEngine;

public class ChatBubble : MonoBehaviour
{
    public float destroyCountdown = 3f;
    public UISprite chatFrameLeft;
    public UISprite chatFrameMid;
    public UISprite chatFrameRight;

    public UILabel chatContent;
    public UIAnchor labelAnchor;

    public bool autoDestroy;

    public FADE_OUT_TYPE fadeOutType;
    public ARROW_DIRECTION arrowDirection;

    private int labelFrameBorderOffset = 10;

    private int chatContentMaxWidth = 200;

    private int arrowHeight;
    private int midFrameWidth;

    public enum FADE_OUT_TYPE
    {
        DESSTROY,
        HIDE
    }
    public enum ARROW_DIRECTION
    {
        UP,
        DOWN
    }


    private void Awake()
    {
        // Arrow height and middle width are read from the prefab's sprite sizes and stay fixed.
        arrowHeight = chatFrameMid.height - chatFrameLeft.height;
        midFrameWidth = chatFrameMid.width;
    }

    private void Update()
    {
        if (autoDestroy)
        {
            destroyCountdown -= Time.deltaTime;
            if (destroyCountdown <= 0f)
            {
                switch (fadeOutType)
                {
                    case FADE_OUT_TYPE.DESSTROY:
                        DestroyImmediate(this.gameObject);
                        break;
                    case FADE_OUT_TYPE.HIDE:
                        this.transform.localScale = Vector3.zero;
                        break;
                }
                autoDestroy = false;
            }
        }
    }

    public void SetChatContent(string content, int leftPartWidth = 0x7fffffff)
    {
        // Free resizing first measures the text's natural width. Only longer text is clamped to
        // 200 and wraps, growing in height.
        chatContent.overflowMethod = UILabel.Overflow.ResizeFreely;
        chatContent.text = content;

        if (chatContent.width > chatContentMaxWidth)
        {
            chatContent.width = chatContentMaxWidth;
            chatContent.overflowMethod = UILabel.Overflow.ResizeHeight;
        }

        int labelFrameHeight = (int)chatContent.localSize.y + 2 * labelFrameBorderOffset;
        int labelFrameWidth = (int)chatContent.localSize.x + 2 * labelFrameBorderOffset;

        chatFrameLeft.height = labelFrameHeight;
        chatFrameMid.height = labelFrameHeight + arrowHeight;
        chatFrameRight.height = labelFrameHeight;

        // This is half the width left after the middle part. The capped side takes at most this,
        // and the other side takes the rest. Example: a frame of 170 with a middle of 30 gives 70;
        // with leftPartWidth 20 and DOWN, left is 20 and right is 120. An odd remainder goes to
        // the uncapped side.
        int midPartWidth = (labelFrameWidth - midFrameWidth) / 2;

        switch (arrowDirection)
        {
            case ARROW_DIRECTION.UP:
                chatFrameRight.width = leftPartWidth > midPartWidth ? midPartWidth : leftPartWidth;
                chatFrameLeft.width = labelFrameWidth - midFrameWidth - chatFrameRight.width;
                break;
            case ARROW_DIRECTION.DOWN:
                chatFrameLeft.width = leftPartWidth > midPartWidth ? midPartWidth : leftPartWidth;
                chatFrameRight.width = labelFrameWidth - midFrameWidth - chatFrameLeft.width;
                break;
        }

        labelAnchor.enabled = true;
    }
}
