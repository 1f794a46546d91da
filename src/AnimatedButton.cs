/*
 * Turns a left-button pointer press into the Animator's "Pressed" trigger, then raises onClick 0.1
 * s later. Presses are ignored while interactable is false or the component is inactive, and the
 * Animator comes from the same GameObject in Start.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class AnimatedButton : UnityEngine.EventSystems.UIBehaviour, IPointerDownHandler
{
    private Animator m_animator;

    public bool interactable = true;

    [Serializable]
    public class ButtonClickedEvent : UnityEvent { }
    [SerializeField]
    private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

    protected override void Start()
    {
        base.Start();
        m_animator = GetComponent<Animator>();
    }

    public ButtonClickedEvent onClick
    {
        get { return m_OnClick; }
        set { m_OnClick = value; }
    }

    public virtual void OnPointerDown(PointerEventData eventData)
    {
        if (eventData.button != PointerEventData.InputButton.Left)
            return;

        if (!interactable)
            return;

        Press();
    }
    private void Press()
    {
        if (!IsActive())
            return;

        m_animator.SetTrigger("Pressed");
        // Invoke finds the method by this name string, so renaming InvokeOnClickAction silently
        // stops onClick from firing.
        Invoke("InvokeOnClickAction", 0.1f);
    }

    private void InvokeOnClickAction()
    {
        m_OnClick.Invoke();
    }

}
