using UnityEngine;

/// <summary>
/// One of a dungeon's five weapon slots.
/// </summary>
public class DungeonEquipObject : MonoBehaviour
{
    public EquipWeapon mUO;
    /// <summary>The equipped weapon's inventory index; -1 when the slot is empty.</summary>
    public int mObjectIndex = -1;
    /// <summary>Shown while the monster keeps the weapon from attacking.</summary>
    public GameObject InabilityObject;
    /// <summary>Shown while the weapon's skill can be used.</summary>
    public GameObject mSkillUsePossibleEffect;
    /// <summary>Seconds since the weapon's last hit.</summary>
    public float mAttackCoolTime;
}
