using System;
using System.Collections.Generic;

/// <summary>
/// A weapon in a dungeon slot: its hit, how often it hits, its skill's times and what each kind
/// of skill adds (in hundredths of a percent).
/// </summary>
public class EquipWeapon
{
    public int mAttack;
    /// <summary>Seconds between hits.</summary>
    public float mAttackTime = 1f;
    /// <summary>Seconds the active skill lasts; 0 when the weapon has none.</summary>
    public float mSkillRetainTime;
    public float mSkillCoolTime;

    public Dictionary<HDDefine.SkillType, SkillAbilityValue> vSkillAbilityValue = new Dictionary<HDDefine.SkillType, SkillAbilityValue>();

    public EquipWeapon()
    {
        foreach (HDDefine.SkillType type in Enum.GetValues(typeof(HDDefine.SkillType)))
            vSkillAbilityValue.Add(type, new SkillAbilityValue());
    }
}

public class SkillAbilityValue
{
    public float mSingle;
}
