/*
 * Gathers the game's shared enumerations: disconnect kinds, animation triggers, areas, colorable
 * parts, picture formats, platforms, role parts, texture uses, build versions and gender. Most
 * take implicit values from zero. EColorPart starts at 1, and Gender spells out 0 to 2, so any
 * code that stores these as numbers must keep those values.
 */
using LuaInterface;
using System;
using UnityEngine;
using LuaFramework;

public enum DisType {
    Exception,
    Disconnect,
}

public enum EAnimationTrigger {
    None,
    Hello,
    Block,
    Hit,
    OneHandAttack,
    TwoHandAttack,
    MagicAttack,
    RangeAttack,
}

public enum EArea {
    TW,
    HK,
    TH,
    CN,
}

public enum EColorPart {
    /// <summary>
    /// Numbering starts at 1, so no part has the value 0, and default(EColorPart) matches no
    /// member.
    /// </summary>
    Helm = 1,
    Hair = 2,
    Skin = 3,
    Clothes = 4,
    Orna1 = 5,
    Orna2 = 6,
    Orna3 = 7,
    Orna4 = 8,
    Boots = 9,
    Weapon = 10,
    WeaponOrna = 11,
    Wrist = 12,
    Eye = 13,
    Cape = 14,
    Shadow = 15,
}

public enum EPicFormat
{
    Bmp,
    Png,
    Jpg,
}

public enum EPlatform {
    IOS,
    Android,
}

public enum ERolePart {
    None,
    Body,
    Helm,
    Hair,
    Clothes,
    Boots,
    Weapon,
    Wrist,
    Cape,
    BathBody,
    BathHair,
    BathHelm,
    KissBody,
    KissHair,
    Shadow,
    BigHead,
    SmallHead,
}

public enum ETextureUseType
{
    None,
    UI,
    Scene,
    EffectLight,
    Fight,
    Event,
    Role,
}

public enum EVersion {
    Debug,
    QA,
    Release,
    ReleaseTest,
}

public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2
}
