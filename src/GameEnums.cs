/// <summary>
/// Declares plain, sequentially numbered enums for rig kind, hitbox limbs, pad button names,
/// pressed movement keys and third-person camera modes.
/// </summary>
public enum AnimationType
{
    Humanoid = 0,
    Generic = 1,
}

public enum HitboxFrom
{
    LeftArm = 0,
    RightArm = 1,
    /// <summary>
    /// The both-limb cases are values of their own, not bit flags: BothArms is 2, while LeftArm |
    /// RightArm gives 1.
    /// </summary>
    BothArms = 2,
    LeftLeg = 3,
    RightLeg = 4,
    BothLegs = 5,
}

public enum InputName
{
    A = 0,
    B = 1,
    X = 2,
    Y = 3,
    RB = 4,
    LB = 5,
    RT = 6,
    LT = 7,
    LeftStickClick = 8,
    RightStickClick = 9,
    Start = 10,
    Back = 11,
}

public enum PressedKeyCode
{
    SpeedUpPressed = 0,
    SpeedDownPressed = 1,
    ForwardPressed = 2,
    BackPressed = 3,
    LeftPressed = 4,
    RightPressed = 5,
    TurnLeftPressed = 6,
    TurnRightPressed = 7,
}

public enum TPCameraMode
{
    FreeDirectional = 0,
    FixedAngle = 1,
    FixedPoint = 2,
}
