namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// What a tagging button does when pressed. The three behaviours go by several names; each
    /// name is an alias of the behaviour it means.
    /// </summary>
    public enum ButtonTemplateBehavior
    {
        /// <summary>
        /// Creates a new event carrying the button's keywords; a second press of a variable
        /// duration button ends its event.
        /// </summary>
        CreateContainerEvent,
        /// <summary>
        /// Adds the button's keywords to the last event, replacing the keywords of the same
        /// category (one button of the group at a time).
        /// </summary>
        AddKeyword,
        /// <summary>
        /// Switches the button on or off; while on, its keywords go on every new event.
        /// </summary>
        ToggleKeyword,

        Event = CreateContainerEvent,
        ToggleLastEvent = CreateContainerEvent,
        MultipleButtonSelection = CreateContainerEvent,
        Simple = CreateContainerEvent,

        LastEvent = AddKeyword,
        OneButtonSelection = AddKeyword,
        Basket = AddKeyword,

        PemanentToggleButton = ToggleKeyword,
        Switch = ToggleKeyword,
        Toggle = ToggleKeyword
    }
}
