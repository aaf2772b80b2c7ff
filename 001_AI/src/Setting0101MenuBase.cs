/*
 * Base for a sound settings screen. Three read-only properties expose the BGM, SE and voice slider
 * values. The slider-change and back handlers log by default, and two more handlers do nothing
 * until overridden.
 */
using UnityEngine;


public class Setting0101MenuBase : NGMenuBase
{
	/// <summary>
	/// Reads the slider on every access instead of caching, so callers get its current position;
	/// sldBgm must be assigned in the inspector.
	/// </summary>
	public float bgmVolume {
		get {
			return sldBgm.value;
		}
	}

	public float seVolume {
		get {
			return sldSe.value;
		}
	}

	public float voiceVolume {
		get {
			return sldVoice.value;
		}
	}
	[SerializeField]
	protected UILabel TxtTitle;
	[SerializeField]
	protected UISlider sldBgm;
	[SerializeField]
	protected UISlider sldSe;
	[SerializeField]
	protected UISlider sldVoice;

    /// <summary>
    /// Public and serialized arrays whose lengths are whatever the inspector sets.
    /// </summary>
    [SerializeField]
	public GameObject[] btnHpRecoverOn;
    [SerializeField]
	public GameObject[] btnHpRecoverOff;

    public virtual void IbtnBack()
    {
        Debug.Log("click default event IbtnBack");
    }
    public virtual void SldBgmValueChange()
    {
        Debug.Log("slide default event SldBgmValueChange");
    }
    public virtual void SldSeValueChange()
    {
        Debug.Log("slide default event SldSeValueChange");
    }
    public virtual void SldVoiceValueChange()
    {
        Debug.Log("slide default event SldVoiceValueChange");
    }

	/// <summary>
	/// Unlike the logging handlers above, these bodies are empty, so a click does nothing by
	/// default.
	/// </summary>
	public virtual void IbtnNotificationChange() { }

	public virtual void IbtnNameChange() { }
}
