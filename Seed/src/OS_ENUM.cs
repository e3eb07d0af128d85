/// <summary>
/// The device's system, as the sign-in and game servers get it (os_type).
/// </summary>
enum OS_ENUM
{
    OS_ENUM_IOS,
    OS_ENUM_ANDROID,
    OS_ENUM_WINPHONE,
    OS_ENUM_OTHER,
}
