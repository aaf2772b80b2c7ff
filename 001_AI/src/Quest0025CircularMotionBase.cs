/*
 * Derives a centre point and a radius from the Director widget. SetValue must run before
 * subclasses read CenterPosition or radius.
 */
using UnityEngine;

public class Quest0025CircularMotionBase : MonoBehaviour
{
    protected const float Displace = -100f;

    [SerializeField]
    protected GameObject Director;

    [HideInInspector]
    protected float radius;

    [HideInInspector]
    protected Vector3 CenterPosition;

    [SerializeField]
    protected Transform CenterTarget;

    /// <summary>
    /// The centre is the Director's local position plus its parent's, then shifted by Displace on
    /// x. For example, (50,20,0) plus (10,0,0) gives (60,20,0), then (-40,20,0). The Director needs
    /// both a parent and a UIWidget.
    /// </summary>
    public virtual void SetValue()
    {
        Transform director = this.Director.transform;
        Vector3 localPosition = director.localPosition;

        Vector3 parentPos = director.parent.localPosition; // ※Vector3構造体
        this.CenterPosition = localPosition + parentPos;
        this.CenterPosition.x += Displace;
        this.radius = Director.GetComponent<UIWidget>().width;
    }
}
