/*
 * Drives a legacy Animation component through a delegate state machine. The state field holds one
 * of the clip methods, and Update calls it every frame so that it keeps its clip playing or moves
 * to the next state. Jump goes back to run, and death moves on to death-idle, once their clip is
 * 95% done. Other code changes state by integer code through SwitchState and checks it with
 * currentState, using the static instance that Start sets.
 */
using UnityEngine;


public class animationControll : MonoBehaviour {
	/// <summary>
	/// Integer codes used by SwitchState and currentState. A code outside 0–5 leaves the state
	/// unchanged in SwitchState and returns false from currentState.
	/// </summary>
	private const int Run = 0;
	private const int Jump=1;
	private const int Death=2;
	private const int Win=3;
	private const int Idle=4;
	private const int DeathIdle=5;

	
	public static animationControll instance;
	
	[System.Serializable]
	public class AnimationSet
	{
		public AnimationClip animation;
	}
	
	public delegate void AnimationHandle();
	
	public AnimationSet run;
	public AnimationSet jump1;
	public AnimationSet jump2;
	public AnimationSet dead1;
	public AnimationSet win;
	public AnimationSet idle;
	public AnimationSet deathIdle;
	
	/// <summary>
	/// Current per-frame handler, idleAnimation at start. Delegate equality compares target and
	/// method, which is how currentState tells the states apart.
	/// </summary>
	public AnimationHandle state;
	
	private Animation anim;
	
	void Start () 
	{
		instance=this;
		anim = GetComponent<Animation>();	
		state=this.idleAnimation;
	}
	
	void Update () 
	{
		if(this.state != null)
		{
			this.state();
		}
	}
	
	public void JumpAnimation()	
	{
		// A jump starts only when neither jump clip is playing. The clip is picked at random
		// because Random.Range with int bounds returns 0 or 1 and never 2.
		if(!anim.IsPlaying(jump1.animation.name) && !anim.IsPlaying(jump2.animation.name))
		{
			int jumpClip=Random.Range(0, 2);
			switch (jumpClip) 
			{
			case 0:
				anim.Play(jump1.animation.name);
				break;
			case 1:
				anim.Play(jump2.animation.name);
				break;
			default:
				
				break;
			}			
		}
		
		// Both clips' normalizedTime are checked; once either passes 0.95, the next Update runs
		// RunAnimation.
		if(anim[jump1.animation.name].normalizedTime >0.95f || anim[jump2.animation.name].normalizedTime >0.95f)
		{
			state=this.RunAnimation;
		}			
	}
	
	public void idleAnimation()
	{
		// Replays the clip whenever it has stopped, so a non-looping clip still repeats while this
		// state is active.
		if(!anim.IsPlaying(idle.animation.name))
		{
			anim.Play(idle.animation.name);	
		}
	}

	public void deathIdleAnimation()
	{
		if(!anim.IsPlaying(deathIdle.animation.name))
		{
			anim.Play(deathIdle.animation.name);	
		}
	}

	public void DeadAnimation()
	{
		if(!anim.IsPlaying(dead1.animation.name))
		{
			anim.Play(dead1.animation.name);
		}
		
		// Past 95% of the death clip the handler switches away, so the next frame does not restart
		// dead1 when it ends.
		if(anim[dead1.animation.name].normalizedTime >0.95f)
		{
			state=this.deathIdleAnimation;
		}	
	}
	
	public void RunAnimation()
	{
		if(!anim.IsPlaying(run.animation.name))
		{
			anim.Play(run.animation.name);	
		}
	}
	
	public void WinningAnimation()
	{
		if(!anim.IsPlaying(win.animation.name))
		{
			anim.Play(win.animation.name);	
		}		
	}	
	
	/// <summary>
	/// Has the same effect as SwitchState with the Run code.
	/// </summary>
	public void reset()
	{
		state=this.RunAnimation;
	}
	
	public void SwitchState(int stat)
	{		
		if(stat==Run)
		{
			state=this.RunAnimation;				
		}
		else if(stat==Jump)
		{
			state=this.JumpAnimation;				
		}
		else if(stat==Death)
		{
			state=this.DeadAnimation;				
		}
		else if(stat==Win)
		{
			state=this.WinningAnimation;				
		}
		else if(stat==Idle)
		{
			state=this.idleAnimation;				
		}
		else if(stat==DeathIdle)
		{
			state=this.deathIdleAnimation;				
		}
	}
	
	
	public bool currentState(int stat)
	{
		// Returns true only when stat is a known code and state currently points at that code's
		// method.
		if(stat==Run)
		{
			if(state == this.RunAnimation)
			{
				return true;
			}
		}
		else if(stat==Jump)
		{
			if(state == this.JumpAnimation)
			{
				return true;
			}
		}
		else if(stat==Death)
		{
			if(state == this.DeadAnimation)
			{
				return true;
			}
		}
		else if(stat==Win)
		{
		if(state == this.WinningAnimation)
			{
				return true;
			}
		}
		else if(stat==Idle)
		{
			if(state == this.idleAnimation)
			{
				return true;
			}
		}
		else if(stat==DeathIdle)
		{
			if(state == this.deathIdleAnimation)
			{
				return true;
			}
		}
		
		return false;
	}
	
}
