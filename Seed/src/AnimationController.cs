//
// AnimationController.cs
//

using UnityEngine;
using System.Collections.Generic;
using Seed;

/// <summary>
/// Records one timed event: an id, a trigger time and an int parameter. AddAniEventTrigger appends
/// these, ExcuteAniEventTrigger drops those whose time has been reached, and each switch to a new
/// state empties the list.
/// </summary>
[AddComponentMenu("Obsidian/AnimationController")]
public class AnimationController : MonoBehaviour
{
    public class AniEventTrigger
    {
        public int aniEventId;
        public float triggerTime;
        public int intParm;
    }

    private   AnimationState currentState;

    //动画融合时间
    private float animationFadeTime = 0.15f;
	Vector3 center = Vector3.zero;
    /// <summary>
    /// Overwritten with Time.deltaTime at the start of every LateUpdate, so a value set through
    /// SetDeltaTime lasts only until then.
    /// </summary>
    protected float deltaTime = 0.033f;
    /// <summary>
    /// Fixed step by which RunAnimations advances weights and times; a fade over fadeTime seconds
    /// changes weight by animationIncrement / fadeTime per step.
    /// </summary>
    protected float animationIncrement = 0.1f;

    public SkinnedMeshRenderer skinned;
    float collisionRadius;
    float collisonHeight;
    float slopeLimit;
    float stepOffset;
    float skinWidth;
    float minMoveDistance;

    private float currentStateTime;
    private List<AnimationState> fadingStates;
	/// <summary>
	/// Time carried between frames by RunAnimations; a positive value means steps already taken
	/// ahead of real time.
	/// </summary>
	float tempT;
	
	
	/// <summary>
	/// Added in Awake with applyMotion off and external management, so it only computes motion for
	/// currentState in LateUpdate, and Update moves the character controller itself.
	/// </summary>
	RootMotionComputer rmc;
    CharacterController characterController;
    bool isUseRootMotion;
    private GameObject attackGameObject;

    private float attackDis = 2;

    public long ownerId;

    /// <summary>
    /// Set on each crossfade; while true, Update cancels root motion once the attack target is
    /// closer than attackDis.
    /// </summary>
    private bool keepDistance;

    protected List<BoxCollider> boxcolliders = new List<BoxCollider>();

    private List<AniEventTrigger> aniEventTriggerList = new List<AniEventTrigger>();

    public float attackSpeed = 1.0f;

    public bool RunRootMotion = false;

    public bool isDamageUseRootMotion = false;

    /// <summary>
    /// Cleared by SetMoveCollision(false) when a child moved to the ThroughPlayer layer; while
    /// false, Update applies root motion every frame for any owner and skips the keep-distance
    /// check.
    /// </summary>
    bool isMoveCollision = true;

    /// <summary>
    /// Null whenever no state is current, e.g. after StopAnimations or after a Once clip reaches
    /// its end in RunAnimations.
    /// </summary>
    public string CurrentAniName
    {
        get
        {
            if(currentState != null)
            {
                return currentState.name;
            }
            return null;
        }
    }
    /// <summary>
    /// Automatic playback is turned off and everything stopped so only this component enables,
    /// weights and samples states. Update calls characterController without a null check, so a
    /// CharacterController must exist on this object or a child.
    /// </summary>
    void Awake()
    {
		fadingStates = new List<AnimationState>();
		
        currentState = null;
        animation.playAutomatically = false;
        animation.Stop();

        rmc = gameObject.AddComponent<RootMotionComputer>();
        rmc.applyMotion = false;
        rmc.isManagedExternally = true;
        rmc.computationMode = RootMotionComputationMode.XZTranslation;
        rmc.Initialize();
        characterController = gameObject.GetComponentInChildren<CharacterController>();

    }

    void Start()
    {
    }
    public void SetAttackTarget(GameObject target)
    {
        attackGameObject = target;
    }
    public GameObject GetAttackTarget()
    {
        return attackGameObject;
    }
    public void SetDeltaTime(float time)
    {
        deltaTime = time;
    }
	
	/// <summary>
	/// The outer test picks whose motion is applied here; the inner one still needs a root-motion
	/// flag, so a local owner playing a clip without root motion is not moved.
	/// </summary>
	public void Update()
	{
        if (RunRootMotion 
            || App.game.localUserData.IsLocalUser(ownerId) 
            || !isMoveCollision
            || this.isDamageUseRootMotion
             )
        
        {
            if (isUseRootMotion || RunRootMotion || !isMoveCollision || this.isDamageUseRootMotion)
            {
                // CharacterController.Move takes a world-space offset, so rmc's local delta is
                // rotated by this transform first.
                Vector3 delta = gameObject.transform.TransformDirection(rmc.deltaPosition);
                RaycastHit hit;

                // When ground is hit below, the vertical part becomes minus the distance to it, so
                // one Move pulls the controller onto the hit point; with no hit, the rotated
                // vertical delta is kept.
                if (Physics.Raycast(gameObject.transform.position, -Vector3.up, out hit))
                {
                    float distanceToGround = hit.distance;
                    delta = new Vector3(delta.x, -distanceToGround, delta.z);
                }
                if (isMoveCollision && attackGameObject != null)
                {
                    Vector3 meLocation = gameObject.transform.position;
                    if (keepDistance && Vector3.Distance(meLocation, attackGameObject.transform.position) < attackDis)
                    {
                        delta = Vector3.zero;
                    }
                }
                // Unity runs LateUpdate after Update, so this applies the delta rmc held after the
                // previous frame's ComputeRootMotion.
                characterController.Move(delta);
                RunRootMotion = false;
            }
        }
	}

    /// <summary>
    /// Swaps the layer of this object and all its children between ThroughPlayer and the owner's
    /// normal layer: Player for players and for monsters with a non-zero masterId, Monster for
    /// monsters with masterId 0. isMoveCollision changes only if some transform was on the layer
    /// being replaced. ObjectContainer must find the owner, since player is used without a check.
    /// </summary>
    public void SetMoveCollision(bool flag)
    {
        PlayerObject player = ObjectContainer.GetPlayerObject(ownerId);
        if (flag)
        {

            Transform[] transObj = transform.GetComponentsInChildren<Transform>();
            if (player.actorData.objectType == (int)ObjectType.player)
            {
                for (int i = 0; i < transObj.Length; i++)
                {
                    if (transObj[i].gameObject.layer == LayerMask.NameToLayer("ThroughPlayer"))
                    {
                        transObj[i].gameObject.layer = LayerMask.NameToLayer("Player");
                        isMoveCollision = true;
                    }
                }
            }
            else if (player.actorData.objectType == (int)ObjectType.monster)
            {
                if (player.actorData.masterId == 0)
                {
                    for (int i = 0; i < transObj.Length; i++)
                    {
                        if (transObj[i].gameObject.layer == LayerMask.NameToLayer("ThroughPlayer"))
                        {
                            transObj[i].gameObject.layer = LayerMask.NameToLayer("Monster");
                            isMoveCollision = true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < transObj.Length; i++)
                    {
                        if (transObj[i].gameObject.layer == LayerMask.NameToLayer("ThroughPlayer"))
                        {
                            transObj[i].gameObject.layer = LayerMask.NameToLayer("Player");
                            isMoveCollision = true;
                        }
                    }
                }
            }
        }
        else
        {
            if (player.actorData.objectType == (int)ObjectType.player)
            {
                Transform[] transObj = transform.GetComponentsInChildren<Transform>();
                for (int i = 0; i < transObj.Length; i++)
                {
                    if (transObj[i].gameObject.layer == LayerMask.NameToLayer("Player"))
                    {
                        transObj[i].gameObject.layer = LayerMask.NameToLayer("ThroughPlayer");
                        isMoveCollision = false;
                    }
                }
            }
            else if (player.actorData.objectType == (int)ObjectType.monster)
            {
                if (player.actorData.masterId == 0)
                {
                    Transform[] transObj = transform.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < transObj.Length; i++)
                    {
                        if (transObj[i].gameObject.layer == LayerMask.NameToLayer("Monster"))
                        {
                            transObj[i].gameObject.layer = LayerMask.NameToLayer("ThroughPlayer");
                            isMoveCollision = false;
                        }
                    }
                }
                else
                {
                    Transform[] transObj = transform.GetComponentsInChildren<Transform>();
                    for (int i = 0; i < transObj.Length; i++)
                    {
                        if (transObj[i].gameObject.layer == LayerMask.NameToLayer("Player"))
                        {
                            transObj[i].gameObject.layer = LayerMask.NameToLayer("ThroughPlayer");
                            isMoveCollision = false;
                        }
                    }
                }
            }
        }
    }

    public bool IsPlaying()
    {
        return animation.isPlaying;
    }

    /// <summary>
    /// deltaTime is refreshed before RunAnimations steps the states, and root motion is then
    /// computed from the resulting currentState, which may be null if a Once clip just ended.
    /// </summary>
    protected virtual void LateUpdate()
	{
        deltaTime = Time.deltaTime;
        RunAnimations();
		if(isUseRootMotion)
			rmc.ComputeRootMotion(currentState);
	}

	/// <summary>
	/// An unknown name returns before any flag changes. Wrap mode and the root-motion and
	/// keep-distance flags are updated even when name is already the current state, although the
	/// private overload then leaves playback as it is.
	/// </summary>
	public void CrossfadeAnimation(string name, float fadeTime = 0.0f, bool isLoop = false, bool rootMotion = false, bool keepDis = true)
	{
		var state = animation[name];
	
		if(state == null) return;
		
		if (isLoop)
	    {
		    state.wrapMode = WrapMode.Loop;
	    }
	    else
	    {
            state.wrapMode = WrapMode.Once;
	    }
		
		isUseRootMotion = rootMotion;
        keepDistance = keepDis;
	     
	    CrossfadeAnimation(state, fadeTime);
	}

    public bool IsHasAnimationState(string name)
    {
        if (animation[name] == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// The state already current is not restarted. Otherwise pending triggers are dropped, any
    /// state still fading from an earlier switch is cut to weight 0, and the outgoing state becomes
    /// the only fading one; with fadeTime 0 it is disabled at once and the new state starts at full
    /// weight.
    /// </summary>
    private void CrossfadeAnimation(AnimationState state, float fadeTime)
	{
		if(currentState == state) return;

		aniEventTriggerList.Clear();
	    this.animationFadeTime = fadeTime;
	
	    // Reset the faded-out states
		foreach(AnimationState s in fadingStates)
		{
	         s.weight = 0.0f;
	         s.enabled = false;
        }
		
		fadingStates.Clear();
	
		if(currentState != null && fadeTime != 0.0f)
		{
		    currentState.enabled = true;
		    fadingStates.Add(currentState);     
		}      
		
		// Set up the current state
		if(currentState != null) 
		{
			if(fadeTime == 0.0f)
			{
                currentState.enabled = false;
				currentState = state;
				currentState.time = 0.0f;
				currentStateTime = 0.0f;
				currentState.enabled = true;
				currentState.weight = 1.0f;		
                hackForAttack();
			}
			else
			{
				//Play and crossFade to new animation
				currentState = state;
			    currentState.time = 0.0f;
			    currentStateTime = 0.0f;
			    currentState.enabled = true;
			    currentState.weight = 0.0f;
                hackForAttack();
			}
		}
		else 
		{
			currentState = state;
		    currentState.time = 0.0f;
		    currentStateTime = 0.0f;
		    currentState.enabled = true;
		    currentState.weight = 1.0f;
            hackForAttack();
		}
	}

    void hackForAttack()
    {
        
    }

    /// <summary>
    /// Resets playback but leaves tempT, wrap modes and event triggers unchanged.
    /// </summary>
    public void StopAnimations()
	{
        currentStateTime = 0.0f;
        if (currentState != null)
		{
		    currentState.enabled = false;
		}
	
		currentState = null;
		foreach(AnimationState s in fadingStates)
		{
			s.weight = 0.0f;
			s.enabled = false;
		}
		fadingStates.Clear();
	}
                
    //注意返回值，是否所有状态已经完成淡化 
    private bool FadeOutAnimation(AnimationState state, float aI)
    {
        // With no fade time the state is reported finished without changing its weight or enabled
        // flag.
        if (animationFadeTime == 0) return true;
	    // With fadeTime 0.2 and step 0.1, weight drops by 0.5 per step, reaching 0 and being
	    // disabled on the second step. Time is advanced by hand because this component samples the
	    // states itself.
	    state.weight -= aI / animationFadeTime;
	    state.time += aI * state.speed;
	
	    if(state.weight <= 0)
		{
	        state.enabled = false;
			return true;
		}
		return false;
	}


    /// <summary>
    /// Play time lives in currentStateTime and is copied into the state, so RunAnimations can wrap
    /// looping clips on that copy; with fadeTime 0.2 the weight goes 0, 0.5, 1 and then stays
    /// clamped at 1.
    /// </summary>
    private void FadeInCurrentState(float aI)
	{
		if(animationFadeTime != 0)
	    {
		    currentState.weight = Mathf.Clamp(currentState.weight + (aI / animationFadeTime), 0, 1);
		}
		else
		{
			currentState.weight = 1.0f;
		}
		currentStateTime  += aI * currentState.speed;
	    currentState.time = currentStateTime;
	}

    private void RunAnimations()
	{
		if(currentState == null) return;
     
        // A Once clip whose time has reached its length is dropped before stepping, so fading
        // states still finish in the loop below while nothing fades in.
        if (currentState != null && currentState.wrapMode == WrapMode.Once && currentState.length <= currentState.time)
        {
            currentStateTime = 0.0f;
            currentState.enabled = false;
            currentState = null;
        }
       
		if(deltaTime > 0)
		{

			// Steps in fixed animationIncrement amounts until the carried time covers this frame.
			// At deltaTime 0.033 with tempT 0, one step makes tempT 0.1, leaving 0.067 after the
			// subtraction below; the next two frames take no step and the fourth takes one.
			while(tempT < deltaTime)
			{
				tempT += animationIncrement;
				for(var i = 0; i < fadingStates.Count; i ++)
				{
					// The whole list is cleared as soon as any fading state finishes, relying on
					// the crossfade keeping at most one state in it.
					if (FadeOutAnimation(fadingStates[i], animationIncrement))
					{
						fadingStates.Clear();
						break;
					}
				}
			
				if(currentState != null)
				{
					FadeInCurrentState(animationIncrement);
				}
                
				// On low quality the weights and times still advance but the pose is not sampled.
				if (CommonTools.GetQulity() != CommonTools.SysQulityE.low)
                {
                    animation.Sample();
                }

                // Subtracting the length keeps the overshoot: with length 1.0 and time 1.05, the
                // next step continues from 0.05.
                if (currentState != null && currentStateTime >= currentState.length
                  && currentState.wrapMode == WrapMode.Loop)
                  {
                      currentStateTime -= currentState.length;
                  }

            }

			tempT -= deltaTime;		
		}
	}

    public void AddAniEventTrigger(int id,float time,int parm)
    {
        AniEventTrigger aniEvent = new AniEventTrigger();
        aniEvent.aniEventId = id;
        aniEvent.triggerTime = time;
        aniEvent.intParm = parm;
        aniEventTriggerList.Add(aniEvent);
    }

    /// <summary>
    /// Due triggers are gathered in a separate list first, because removing from
    /// aniEventTriggerList while a foreach enumerates it would throw.
    /// </summary>
    public void ExcuteAniEventTrigger(float currentTime)
    {
        List<AniEventTrigger> list = new List<AniEventTrigger>();
        foreach (AniEventTrigger item in aniEventTriggerList)
        {
            if (currentTime >= item.triggerTime)
            {
                list.Add(item);
            }
        }
        foreach (AniEventTrigger item in list)
        {
            aniEventTriggerList.Remove(item);
        }
    }

    /// <summary>
    /// Returns 0 and logs a warning for an unknown clip. The four attack clips are scaled by
    /// attackSpeed: length 1.2 at attackSpeed 1.5 gives 0.8, and attackSpeed 0 gives float
    /// infinity.
    /// </summary>
    public float GetAniTimeLength(string aniName)
    {
        float aniLength = 0.0f;
        AnimationState state = animation[aniName];
        if (state == null)
        {
            Debuger.LogWarning("Not find animaiton state :" + name);
        }
        else
        {
            aniLength =  state.length;
            if (aniName == "attack1" || aniName == "attack2" || aniName == "attack3" || aniName == "attack4")
            {
                aniLength = aniLength / attackSpeed;
            }
        }
       

        return aniLength;
    }
	
}
