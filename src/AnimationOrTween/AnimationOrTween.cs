/*
 * Declares enumerations for UI triggers, play direction and enable or disable conditions; it holds
 * no logic.
 */
namespace AnimationOrTween
{
    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse

    }
    public enum Direction
    {
        /// <summary>
        /// Reverse and Forward are -1 and 1, the same signs DisableCondition gives its
        /// after-reverse and after-forward members.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }


    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }
}
