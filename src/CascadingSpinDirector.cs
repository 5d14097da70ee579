/*
 * Directs spins for cascading results. It picks the display behaviour from whether the current
 * cascade step is the last one, lets animations be cut short only in the middle of a cascade, and
 * treats any reel-stop request as the end of the spin. The spin result is cast to
 * CascadingSpinResult, so any other result type throws InvalidCastException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CascadingSpinDirector : SpinDirector
{
    //Methods
	public override void startSpin (ISpinResult spinResult, DirectorDisplayBehaviour displayBehaviour)
	{
        DirectorDisplayBehaviour newBehaviour;
		CascadingSpinResult csr = (CascadingSpinResult)spinResult;
        // NORMAL and WAIT_FOR_LINE_DISPLAY both become NORMAL on the last step and
        // AUTO_SPIN_DISPLAY on every other step. Any other behaviour passes through unchanged.
        switch (displayBehaviour)
		{		
			case DirectorDisplayBehaviour.NORMAL:
				if(csr.isLastInSequence)
					newBehaviour = DirectorDisplayBehaviour.NORMAL;
				else
					newBehaviour = DirectorDisplayBehaviour.AUTO_SPIN_DISPLAY;
                break;
			case DirectorDisplayBehaviour.WAIT_FOR_LINE_DISPLAY:
				if (csr.isLastInSequence)
					newBehaviour = DirectorDisplayBehaviour.NORMAL;
				else
					newBehaviour = DirectorDisplayBehaviour.AUTO_SPIN_DISPLAY;
				break;
			default:
		        newBehaviour = displayBehaviour;
				break;
        }
		// Auto spin overrides whatever the switch chose.
		if (isAutoSpinOn)
			newBehaviour = DirectorDisplayBehaviour.AUTO_SPIN_DISPLAY;
        base.startSpin(spinResult, newBehaviour);
	}

	/// <summary>
	/// Cutting an animation short is allowed only when no spin animation is running, the step is
	/// not the last one, and it has no scatter.
	/// </summary>
	public override bool canStopAnimationInProgress()
	{
		if (spinAnimator.IsAnimatingSpin()) 
		{
			return false;
		}

		CascadingSpinResult csr = (CascadingSpinResult)spinResult;

		if (csr.isLastInSequence) 
		{
			return false;
		}
		
		if (csr.hasScatter) 
		{
			return false;
		}

		return true;
	}
	
	/// <summary>
	/// Both arguments are ignored, so a stop request for any reel ends the whole spin.
	/// </summary>
	public override void StopReelMovement (int reelIndex, int currentFirstVisibleSymbolOnReel)
	{
		EndSpin ();
	}

	/// <summary>
	/// Finishes the line animation at once, starts the next spin with the given result, and yields
	/// a single frame.
	/// </summary>
	protected override IEnumerator finishAnimatingLineNow(ISpinResult spinResult)
	{
		m_lineAnimator.finishLineAminationNow();
		beginSpin(spinResult);
		yield return null;
	}

	/// <summary>
	/// Returns true exactly when the spin animator is not animating, whatever reelIndex is passed.
	/// </summary>
	public override bool IsCurrentReelMoving (int reelIndex)
	{
		if (spinAnimator.IsAnimatingSpin())
			return false;
		return true;
	}
}
