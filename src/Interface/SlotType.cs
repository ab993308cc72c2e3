namespace GameFramework.Interface
{
    /// <summary>
    /// Which group of slots a Slot belongs to. Changing a slot's Type raises TypeChange.
    /// </summary>
    public enum SlotType
    {
        HotSlots,
        Inventory,
        CharacterSlots,
        AbilitySlots,
        SkillSlots,
        Other,
    }
}
